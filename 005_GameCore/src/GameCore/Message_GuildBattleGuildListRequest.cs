using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Asks for a guild list by type (1: the guilds that attacked the own guild) and shows it in the revenge list.
    /// </summary>
    public class Message_GuildBattleGuildListRequest : RequestBase
    {
        private int page;

        public Message_GuildBattleGuildListRequest(int page)
            : base(0)
        {
            this.page = page;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_GuildQueryCombatListReq { type = page };
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_GuildQueryCombatListRes res = (Protocol.FC_GuildQueryCombatListRes)message;
            if (res.result != 0)
                SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), res.errMsg);
            else if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlGuildCombatRevengeList)))
                SysUIEnv.UIManager.GetUIModule<UIPnlGuildCombatRevengeList>().ShowGuildList(res.guildRecords.ConvertAll(WeldaNix.ClientClass.GuildRecord.From));
        }
    }
}

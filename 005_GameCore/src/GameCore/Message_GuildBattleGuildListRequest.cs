using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Asks for a guild list by type (0: the guilds the own guild may attack, 1: the guilds that attacked it)
    /// and shows it in that type's list (the attack list or the revenge list).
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
            System.Type list = page == 0 ? typeof(UIPnlGuildCombatAttackList) : typeof(UIPnlGuildCombatRevengeList);
            if (!Refused(res.result, res.errMsg) && SysUIEnv.UIManager.IsUIModuleShown(list))
                ((UIPnlGuildCombatGuildListBase)SysUIEnv.UIManager.GetUIModule(list)).ShowGuildList(res.guildRecords.ConvertAll(WeldaNix.ClientClass.GuildRecord.From));
        }
    }
}

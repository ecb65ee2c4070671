using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Asks for the guilds the own guild may attack (list type 0) and shows them in the attack list.
    /// </summary>
    public class AttackListRequest : RequestBase
    {
        private int page;

        public AttackListRequest(int page)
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
            else if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlGuildCombatAttackList)))
                SysUIEnv.UIManager.GetUIModule<UIPnlGuildCombatAttackList>().ShowGuildList(res.guildRecords.ConvertAll(WeldaNix.ClientClass.GuildRecord.From));
        }
    }
}

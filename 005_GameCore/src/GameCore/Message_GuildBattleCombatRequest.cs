/*
 * Sends one of two requests, chosen by the defend position. The reply is of the matching type. A
 * nonzero result shows its error in the tip flow. A won occupation adds the position to the defend
 * list if that list is shown. A raised attack stores the new guild combat data on the local
 * player, then opens the success dialog with the guild record and its defend positions.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Attacks a guild: position 0 raises the attack on the whole guild, any other position is fought for.
    /// </summary>
    public class Message_GuildBattleCombatRequest : RequestBase
    {
        /// <summary>
        /// 0 means raise the attack on the whole guild; any other value is the position id to
        /// occupy.
        /// </summary>
        private int defendPosId;
        private int guildId;

        public Message_GuildBattleCombatRequest(int defendPosId, int guildId)
            : base(0)
        {
            this.defendPosId = defendPosId;
            this.guildId = guildId;
        }

        internal override object CreateMessage()
        {
            if (defendPosId == 0)
                return new Protocol.CF_GuildRaiseAttackReq { guildId = guildId };
            return new Protocol.CF_GuildOccupyDefendPosReq { guildId = guildId, posId = defendPosId };
        }

        internal override void OnResponse(object message)
        {
            // Exactly one of these casts gives a value, depending on which request was sent; the
            // other is null.
            Protocol.FC_GuildRaiseAttackRes raise = message as Protocol.FC_GuildRaiseAttackRes;
            Protocol.FC_GuildOccupyDefendPosRes occupy = message as Protocol.FC_GuildOccupyDefendPosRes;
            // The result and error text come from whichever reply is not null.
            if ((raise != null ? raise.result : occupy.result) != 0)
            {
                SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), raise != null ? raise.errMsg : occupy.errMsg);
                return;
            }
            if (occupy != null)
            {
                if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlGuildCombatDefendList)))
                    SysUIEnv.UIManager.GetUIModule<UIPnlGuildCombatDefendList>().AddDefendPosition(WeldaNix.ClientClass.GuildDefendPositionInfo.From(occupy.defendPositionInfo));
                return;
            }
            // The combat data is stored before the dialog opens, so the dialog can already read
            // the new state.
            SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo.GuildCombatData = WeldaNix.ClientClass.GuildCombatData.From(raise.guildCombatData);
            // Uses the attack list if it is shown; otherwise it takes the revenge list without
            // checking whether that list is shown.
            UIPnlGuildCombatGuildListBase list = SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlGuildCombatAttackList)) ? SysUIEnv.UIManager.GetUIModule<UIPnlGuildCombatAttackList>()
                : SysUIEnv.UIManager.GetUIModule<UIPnlGuildCombatRevengeList>();
            list.ShowRaiseSuccessDialog(WeldaNix.ClientClass.GuildRecord.From(raise.guildRecord), raise.defendPositionInfos.ConvertAll(WeldaNix.ClientClass.GuildDefendPositionInfo.From));
        }
    }
}

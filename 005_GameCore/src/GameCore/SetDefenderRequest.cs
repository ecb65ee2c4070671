/*
 * Sends a defend position id and a member id; an accepted reply refreshes the set-defender panel,
 * when shown, with both position infos from the reply converted to client objects.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Puts a guild member on a defend position; the reply brings that position and the one the member left.
    /// </summary>
    public class SetDefenderRequest : RequestBase
    {
        private int defendPosId;
        private int defenderId;

        public SetDefenderRequest(int defendPosId, int defenderId)
            : base(0)
        {
            this.defendPosId = defendPosId;
            this.defenderId = defenderId;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_GuildSetDefenderReq { posId = defendPosId, defenderId = defenderId };
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_GuildSetDefenderRes res = (Protocol.FC_GuildSetDefenderRes)message;
            // Refused runs first and short-circuits, so the panel is only checked for accepted
            // replies. RefreshPositions receives the current position first and the position the
            // member left second.
            if (!Refused(res.result, res.errMsg) && SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlGuildSetDefender)))
                SysUIEnv.UIManager.GetUIModule<UIPnlGuildSetDefender>().RefreshPositions(WeldaNix.ClientClass.GuildDefendPositionInfo.From(res.currentPosInfo),
                    WeldaNix.ClientClass.GuildDefendPositionInfo.From(res.lastPosInfo));
        }
    }
}

/*
 * Queries one player's avatars by id and fills a new Player object with them, leaving the local
 * player untouched. It then opens the view panel with that player and the mine id.
 */
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Fetches another player's line-up and shows it, with the mine it is seen from, if any.
    /// </summary>
    public class LineupRequest : RequestBase
    {
        private int playerId;
        /// <summary>
        /// Stays 0 when the one-argument constructor is used, and the panel gets 0.
        /// </summary>
        private int mineId;

        public LineupRequest(int playerId)
            : base(0)
        {
            this.playerId = playerId;
        }

        public LineupRequest(int playerId, int mineId)
            : base(0)
        {
            this.playerId = playerId;
            this.mineId = mineId;
        }

        internal override object CreateMessage()
        {
            // Only playerId goes to the server; mineId is used only when the panel opens.
            return new Protocol.CF_QueryPlayerAvatarReq { playerId = playerId };
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_QueryPlayerAvatarRes res = (Protocol.FC_QueryPlayerAvatarRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            Player player = new Player();
            SelectPlayerAvatarRequest.SetPlayer(res.player, player);
            SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlViewAvatar), player, mineId);
        }
    }
}

/*
 * Sends the defend position id in a CF_GuildQueryPlayerListReq. If the reply is accepted and the
 * select-defender panel is shown, the player records are converted with PlayerRecord.From and
 * handed to its StartFillList.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Asks for the guild members who may defend the position and lists them for selection.
    /// </summary>
    public class JoinDefendRequest : RequestBase
    {
        /// <summary>
        /// Only sent; the reply handler does not read it, so the list shown is whatever the server
        /// returned for it.
        /// </summary>
        private int defendPosId;

        public JoinDefendRequest(int defendPosId)
            : base(0)
        {
            this.defendPosId = defendPosId;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_GuildQueryPlayerListReq { defendPosId = defendPosId };
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_GuildQueryPlayerListRes res = (Protocol.FC_GuildQueryPlayerListRes)message;
            if (!Refused(res.result, res.errMsg) && SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlGuildSelectDefender)))
                SysUIEnv.UIManager.GetUIModule<UIPnlGuildSelectDefender>().StartFillList(res.playerRecords.ConvertAll(WeldaNix.ClientClass.PlayerRecord.From));
        }
    }
}

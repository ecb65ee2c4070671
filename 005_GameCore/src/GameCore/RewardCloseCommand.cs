/*
 * Asks the server to close the PVE random reward and hands the reply's result, error message and
 * gaming data to GamingDataManager.ShowReply; no Refused check runs here, so refusals also reach
 * ShowReply.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Closes the random reward of the PVE game.
    /// </summary>
    public class RewardCloseCommand : RequestBase
    {
        public RewardCloseCommand()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_PVEGamingRewardRandomReq { close = true };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_PVEGamingRewardRandomRes res = (Protocol.GC_PVEGamingRewardRandomRes)message;
            SysLocalDataBase.LocalDataBase.GamingDataManager.ShowReply(res.result, res.errMsg, res.gamingData);
        }
    }
}

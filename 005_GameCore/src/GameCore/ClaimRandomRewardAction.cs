/*
 * Claims the PVE level's random reward by sending close = false. The reply's result, error text
 * and updated gaming data go to the gaming data manager, which shows the outcome.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Claims the random reward of the PVE level.
    /// </summary>
    public class ClaimRandomRewardAction : RequestBase
    {
        public ClaimRandomRewardAction()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_PVEGamingRewardRandomReq { close = false };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_PVEGamingRewardRandomRes res = (Protocol.GC_PVEGamingRewardRandomRes)message;
            SysLocalDataBase.LocalDataBase.GamingDataManager.ShowReply(res.result, res.errMsg, res.gamingData);
        }
    }
}

/*
 * Claims the PVE level's reward with a finish request that carries no fields. The reply's result,
 * error text and updated gaming data go to the gaming data manager to show.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Claims the PVE level's reward.
    /// </summary>
    public class ClaimRewardAction : RequestBase
    {
        public ClaimRewardAction()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_PVEGamingFinishReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_PVEGamingFinishRes res = (Protocol.GC_PVEGamingFinishRes)message;
            SysLocalDataBase.LocalDataBase.GamingDataManager.ShowReply(res.result, res.errMsg, res.gamingData);
        }
    }
}

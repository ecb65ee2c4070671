using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Takes the rewards of the sweep and goes on on the PVE board.
    /// </summary>
    public class SweepRewardAction : RequestBase
    {
        public SweepRewardAction()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_PVEGamingQuickFinishReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_PVEGamingQuickFinishRes res = (Protocol.GC_PVEGamingQuickFinishRes)message;
            SysLocalDataBase.LocalDataBase.GamingDataManager.ShowReply(res.result, res.errMsg, res.gamingData);
        }
    }
}

using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Claims the tower's weekly rank reward; the reply says whether it had been claimed before, and
    /// what was won, which goes to the local player's items.
    /// </summary>
    public class RewardPickRequest : RequestBase
    {
        public RewardPickRequest()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_TowerGetRewardReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_TowerGetRewardRes res = (Protocol.GC_TowerGetRewardRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            SysLocalDataBase.LocalDataBase.LocalPlayer.TowerInfo.MiniInfo.IsGetWeekReward = true;
            AddRewards(res.rewards);
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlTowerRankingListReward)))
                SysUIEnv.UIManager.GetUIModule<UIPnlTowerRankingListReward>().OnRewardPicked(res.alreadyGot);
        }
    }
}

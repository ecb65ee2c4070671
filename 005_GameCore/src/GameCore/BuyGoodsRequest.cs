using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Claims the welfare good; its rewards go to the player, and the welfare panel shows it as taken and tips the reward.
    /// </summary>
    public class BuyGoodsRequest : RequestBase
    {
        private int goodsId;

        public BuyGoodsRequest(int goodsId)
            : base(0)
        {
            this.goodsId = goodsId;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_BuyGoodsReq { goodsId = goodsId };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_BuyGoodsRes res = (Protocol.GC_BuyGoodsRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            ActivityManager.Instance.GetActivity<JiangHuWelfareActivity>().mGet = true;
            AddRewards(res.rewards);
            Reward reward = ToReward(res.rewards);
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlActivityJiangHuWelfare)))
            {
                SysUIEnv.UIManager.GetUIModule<UIPnlActivityJiangHuWelfare>().ShowRewardTip(reward);
            }
        }
    }
}

/*
 * Asks for the player's init info but uses only its cumulative-recharge part. It rebuilds the
 * recharge activity from that part's close time and steps, then passes the amount recharged so far
 * to the recharge tab if that tab is shown.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Fetches the recharge milestones and the amount recharged (from the player's info); the recharge
    /// tab shows them.
    /// </summary>
    public class CSActivityAccumulateInfo : RequestBase
    {
        public CSActivityAccumulateInfo()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_QueryInitInfoReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.PlayerPurchaseAccumulateActivityInfo info = ((Protocol.GC_QueryInitInfoRes)message).player.purchaseAccumulate;
            // Keyed by the activity's type, so each fetch sets this one entry rather than adding
            // another.
            ActivityManager.Instance.Activities[typeof(SceneActivityAccumulate)] = new SceneActivityAccumulate { Data = ActivityManager.ToAccumulate(info.closeTime, info.steps) };
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlActivityProcessRechargeTab)))
            {
                SysUIEnv.UIManager.GetUIModule<UIPnlActivityProcessRechargeTab>().UpdateDoneCount(info.accumulateValue);
            }
        }
    }
}

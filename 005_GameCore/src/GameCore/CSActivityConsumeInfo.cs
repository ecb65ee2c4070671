/*
 * Asks for the player's init info but uses only its cumulative-spending part. It rebuilds the
 * spending activity from that part's close time and steps, then passes the amount spent so far to
 * the spend tab if that tab is shown.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Fetches the spending milestones and the amount spent (from the player's info); the spend tab
    /// shows them.
    /// </summary>
    public class CSActivityConsumeInfo : RequestBase
    {
        public CSActivityConsumeInfo()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_QueryInitInfoReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.PlayerCostAccumulateActivityInfo info = ((Protocol.GC_QueryInitInfoRes)message).player.costAccumulate;
            // Keyed by the activity's type, so each fetch sets this one entry rather than adding
            // another.
            ActivityManager.Instance.Activities[typeof(SceneActivityConsume)] = new SceneActivityConsume { SceneActivityAccumulate = ActivityManager.ToAccumulate(info.closeTime, info.steps) };
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlActivityProcessSpendTab)))
            {
                SysUIEnv.UIManager.GetUIModule<UIPnlActivityProcessSpendTab>().UpdateDoneCount(info.accumulateValue);
            }
        }
    }
}

/*
 * Queries the single-purchase tiers. An accepted reply goes to the activity manager, and the
 * single-purchase tab, if shown, then resets its list.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Fetches the single-purchase tiers again; the tab refills its list.
    /// </summary>
    public class CSActivitySinglePurchaseInfo : RequestBase
    {
        public CSActivitySinglePurchaseInfo()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_SinglePurchaseQueryReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_SinglePurchaseQueryRes res = (Protocol.GC_SinglePurchaseQueryRes)message;
            // A refused reply returns before either step, so the stored tiers and the shown list
            // stay as they were.
            if (Refused(res.result, res.errMsg))
                return;
            ActivityManager.Instance.SetSinglePurchase(res.singlePurchase);
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlActivitySinglePurchaseTab)))
            {
                SysUIEnv.UIManager.GetUIModule<UIPnlActivitySinglePurchaseTab>().ResetList();
            }
        }
    }
}

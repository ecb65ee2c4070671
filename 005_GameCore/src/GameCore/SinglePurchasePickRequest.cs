/*
 * Sends the money amount that names a single-purchase tier. ActivityManager.ToSinglePurchaseInfo
 * converts the tier info from an accepted reply, which is then handed to the single-purchase tab
 * if that tab is shown.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Claims the reward of a single-purchase tier, named by its money amount; a real-money purchase.
    /// </summary>
    public class SinglePurchasePickRequest : RequestBase
    {
        private int moneyAmount;

        public SinglePurchasePickRequest(int moneyAmount)
            : base(0)
        {
            this.moneyAmount = moneyAmount;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_SinglePurchasePickReq { moneyAmount = moneyAmount };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_SinglePurchasePickRes res = (Protocol.GC_SinglePurchasePickRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            // This method updates no local data, so with the tab closed it does nothing after the
            // refusal check.
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlActivitySinglePurchaseTab)))
            {
                SysUIEnv.UIManager.GetUIModule<UIPnlActivitySinglePurchaseTab>().OnPurchaseSuccess(ActivityManager.ToSinglePurchaseInfo(res.singlePurchaseInfo));
            }
        }
    }
}

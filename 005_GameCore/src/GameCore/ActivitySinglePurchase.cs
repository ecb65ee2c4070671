/*
 * Holds the single purchase activity's close time and its purchase entries, as
 * ActivityManager.SetSinglePurchase fills them.
 */
using System.Collections.Generic;
using WeldaNix.ClientClass;

namespace GameCore
{
    public class ActivitySinglePurchase : BasicActivity
    {
        public ActivityData Data = new ActivityData();
        public List<SinglePurchaseInfo> SingelPurchaseInfoList = new List<SinglePurchaseInfo>();
    }
}

/*
 * Single-purchase activity that reports whether any tier can still be picked and keeps a daily
 * charge flag object.
 */
namespace GameCore
{
    public class SinglePurchaseActivity : BasicActivity
    {
        public class DailyCharge
        {
            public bool CanPick;
        }

        // A tier still has a reward to pick.
        public bool hasAnyReward
        {
            // Reads ActivitySinglePurchase's list on each get; an empty list gives false.
            get { return ActivityManager.Instance.GetActivity<ActivitySinglePurchase>().SingelPurchaseInfoList.Exists(i => i.CanPickCount > 0); }
        }
        public DailyCharge dailyChargeDataEasy = new DailyCharge();
    }
}

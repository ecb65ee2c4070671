namespace GameCore
{
    public class SinglePurchaseActivity : BasicActivity
    {
        public class DailyCharge
        {
            public bool CanPick;
        }

        public bool hasAnyReward;
        public DailyCharge dailyChargeDataEasy = new DailyCharge();
    }
}

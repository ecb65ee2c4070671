namespace GameCore
{
    public class MonthCardRewardRequest : RequestBase
    {
        private int monthCardId;

        public MonthCardRewardRequest(int monthCardId)
            : base(0)
        {
            this.monthCardId = monthCardId;
        }
    }
}

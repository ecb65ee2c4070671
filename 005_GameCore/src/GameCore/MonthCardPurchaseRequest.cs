namespace GameCore
{
    public class MonthCardPurchaseRequest : RequestBase
    {
        private int monthCardId;

        public MonthCardPurchaseRequest(int monthCardId)
            : base(0)
        {
            this.monthCardId = monthCardId;
        }
    }
}

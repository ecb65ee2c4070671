namespace GameCore
{
    public class CSActivitySinglePurchaseInfo : RequestBase
    {
        public CSActivitySinglePurchaseInfo()
            : base(0)
        {
        }
    }
}

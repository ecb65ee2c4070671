namespace GameCore
{
    public class RefreshShopRequest : RequestBase
    {
        private int shopType;

        public RefreshShopRequest(int shopType)
            : base(0)
        {
            this.shopType = shopType;
        }
    }
}

namespace GameCore
{
    public class ChangeShopRequest : RequestBase
    {
        private int shopType;

        public ChangeShopRequest(int shopType)
            : base(0)
        {
            this.shopType = shopType;
        }
    }
}

namespace GameCore
{
    public class BuyGoodRequest : RequestBase
    {
        private int goodsId;
        private int shopType;

        public BuyGoodRequest(int goodsId, int shopType)
            : base(0)
        {
            this.goodsId = goodsId;
            this.shopType = shopType;
        }
    }
}

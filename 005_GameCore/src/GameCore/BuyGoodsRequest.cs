namespace GameCore
{
    public class BuyGoodsRequest : RequestBase
    {
        private int goodsId;

        public BuyGoodsRequest(int goodsId)
            : base(0)
        {
            this.goodsId = goodsId;
        }
    }
}

using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Buys one good of a shop for its cost; the player's moneys and items follow the reply, and the shop marks the good bought.
    /// </summary>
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

        internal override object CreateMessage()
        {
            return new Protocol.CG_MysteryShopBuyReq { shopType = shopType, mysteryGoodId = goodsId };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_MysteryShopBuyRes res = (Protocol.GC_MysteryShopBuyRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            SetMoney(res.gameMoney, res.realMoney, res.consumables);
            UIPnlShopBase shop = RefreshShopRequest.ShownShop(shopType);
            if (shop != null)
                shop.SetShopInfoWithBuyTip(RefreshShopRequest.ToShopInfo(res.shopInfo));
        }
    }
}

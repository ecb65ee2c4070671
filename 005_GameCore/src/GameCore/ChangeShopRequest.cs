/*
 * Asks the server to change a shop's goods for the given shop type. A refused reply stops at once;
 * otherwise the reply's moneys and consumables are applied, and the shop's panel, if one is
 * returned, shows the new goods with a change tip.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Changes a shop's goods for its change cost; the shop shows the new goods with a tip.
    /// </summary>
    public class ChangeShopRequest : RequestBase
    {
        private int shopType;

        public ChangeShopRequest(int shopType)
            : base(0)
        {
            this.shopType = shopType;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_MysteryShopChangeReq { shopType = shopType };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_MysteryShopChangeRes res = (Protocol.GC_MysteryShopChangeRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            SetMoney(res.gameMoney, res.realMoney, res.consumables);
            // A null shop skips only the redraw; the money set above is kept.
            UIPnlShopBase shop = RefreshShopRequest.ShownShop(shopType);
            if (shop != null)
                shop.SetShopInfoWithChangeTip(RefreshShopRequest.ToShopInfo(res.shopInfo));
        }
    }
}

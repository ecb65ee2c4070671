/*
 * Sends the shop type. On an accepted reply it finds a shown shop screen of that type and gives it
 * the converted shop info. ShownShop and ToShopInfo are internal static, so other shop requests
 * can reuse them. Nothing is stored locally, and without a matching screen the reply is dropped.
 */
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Fetches a shop's goods, refresh counts and next automatic refresh, and shows them on the shop of that type.
    /// </summary>
    public class RefreshShopRequest : RequestBase
    {
        /// <summary>
        /// Sent to the server and also compared with each shop screen's ShopType to pick the
        /// screen.
        /// </summary>
        private int shopType;

        public RefreshShopRequest(int shopType)
            : base(0)
        {
            this.shopType = shopType;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_MysteryShopQueryReq { shopType = shopType };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_MysteryShopQueryRes res = (Protocol.GC_MysteryShopQueryRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            // Null when no shop screen is shown or none has this type.
            UIPnlShopBase shop = ShownShop(shopType);
            if (shop != null)
                shop.SetShopInfo(ToShopInfo(res.shopInfo));
        }

        // The shown shop screen of that type, or null.
        internal static UIPnlShopBase ShownShop(int shopType)
        {
            // The mystery shop is checked before the tower shop; the first shown screen whose
            // ShopType matches is returned.
            foreach (System.Type type in new System.Type[] { typeof(UIPnlShopMystery), typeof(UIPnlTowerShop) })
                if (SysUIEnv.UIManager.IsUIModuleShown(type) && ((UIPnlShopBase)SysUIEnv.UIManager.GetUIModule(type)).ShopType == shopType)
                    return (UIPnlShopBase)SysUIEnv.UIManager.GetUIModule(type);
            return null;
        }

        /// <summary>
        /// Copies the free and paid refresh counts and the next change time, and turns each good
        /// into its id and bought flag.
        /// </summary>
        internal static MysteryShopInfo ToShopInfo(Protocol.MysteryShopInfo info)
        {
            return new MysteryShopInfo { FreeTimes = info.freeTimes, NotFreeTimes = info.notFreeTimes, NextChangeTime = info.nextChangeTime,
                Goods = info.goods.ConvertAll(g => new MysteryGoodInfo { MysteryGoodId = g.mysteryGoodId, Bought = g.bought }) };
        }
    }
}

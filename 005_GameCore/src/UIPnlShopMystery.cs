/*
 * Mystery shop panel for shop type 1. Its labels show either the amount of the item used for free
 * changes or the number of paid changes left.
 */
using WeldaNix;
using ClientServerCommon;
using WeldaNix.ClientClass;
using GameCore;

public class UIPnlShopMystery : UIPnlShopBase
{
    // 自动生成的UI组件，请勿改动！！！
    // 自动生成的UI组件结束

    public UIPnlShopMystery()
    {
    }

    public override int ShopType
    {
        get
        {
            return 1;
        }
    }

    /// <summary>
    /// If the player holds enough of the item charged for the next free change, the count label
    /// shows that amount. Otherwise the cost switches to the next paid change, and the count shows
    /// the VIP limit minus paid changes used; for example, a limit of 5 with 2 used shows 3.
    /// </summary>
    public override void RefreshShopConfig()
    {
        Cost cost = ConfigDatabase.DefaultCfg.MysteryShopConfig.GetShopConfigByType(ShopType).GetChangeCostByChangeTimes(currentShopInfo.FreeTimes, 
            true);
        Consumable consumableInfo = SysLocalDataBase.LocalDataBase.LocalPlayer.SearchConsumable(cost.id);
        if (consumableInfo != null && consumableInfo.Amount >= cost.count)
        {
            resetCountLabel.Text = LocalText.GetText("UIPnlShopMystery_WineCount", new object[] { consumableInfo.Amount });
        }
        else
        {
            cost = ConfigDatabase.DefaultCfg.MysteryShopConfig.GetShopConfigByType(ShopType).GetChangeCostByChangeTimes(currentShopInfo.NotFreeTimes,
                false);
            int maxRefreshTimes =  ConfigDatabase.DefaultCfg.VipConfig.GetVipLimitByVipLevel(SysLocalDataBase.LocalDataBase.LocalPlayer.VipLevel, 10);
            resetCountLabel.Text = LocalText.GetText("UIPnlShopMystery_ResetCount", new object[] { maxRefreshTimes - currentShopInfo.NotFreeTimes });
        }

        // The cost comes from whichever branch ran, so the cost label matches the count label.
        resetCostLabel.Text = LocalText.GetText("UIPnlShopMystery_ResetCost", new object[] { cost.count, AttributeTextHelper.GetName(cost.id) });
    }
}

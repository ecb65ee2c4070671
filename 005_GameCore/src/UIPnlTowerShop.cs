/*
 * Tower shop panel that uses shop type 2 for its config lookups. RefreshShopConfig shows the
 * free-times change cost when the player holds enough of that consumable, and the paid-times cost
 * otherwise, as an icon and a count.
 */
using ClientServerCommon;
using WeldaNix.ClientClass;
using UnityEngine;

public class UIPnlTowerShop : UIPnlShopBase
{
    public UIElemAssetIcon costIcon;

    public override int ShopType { get { return 2; } }

    public override void RefreshShopConfig()
    {
        Cost changeCost = ConfigDatabase.DefaultCfg.MysteryShopConfig.GetShopConfigByType(ShopType).GetChangeCostByChangeTimes(currentShopInfo.FreeTimes, true);

        Consumable ownCost = SysLocalDataBase.LocalDataBase.LocalPlayer.SearchConsumable(changeCost.id);
        // A consumable the player does not have counts as zero owned.
        if (ownCost == null || ownCost.Amount < changeCost.count)
            changeCost = ConfigDatabase.DefaultCfg.MysteryShopConfig.GetShopConfigByType(ShopType).GetChangeCostByChangeTimes(currentShopInfo.NotFreeTimes, false);

        costIcon.Hide(false);
        costIcon.SetData(changeCost.id);
        resetCostLabel.Text = changeCost.count.ToString();
    }

    private void OnCloseClick(UIButton btn)
    {
        this.HideSelf();
    }
}

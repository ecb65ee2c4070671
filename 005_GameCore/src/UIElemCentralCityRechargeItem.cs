/// <summary>
/// Central-city recharge entry whose popup is meant for a player with no recorded spend. A click
/// shows it when TotalCostRMB is zero or less and hides it otherwise. While the item is not hidden,
/// Update hides it once the total is positive, and Update itself never shows it.
/// </summary>
public class UIElemCentralCityRechargeItem : UIElemCentralCityItemBase
{
    public override void OnButtonClick()
    {
        NotifyButtonClick(this, "OnTempButtonClick", 294);
        if (SysLocalDataBase.LocalDataBase.LocalPlayer.TotalCostRMB <= 0)
        {
            base.ChangePopupUIState(UIElemCentralCityItemBase.PopupState.Show);
            return;
        }
        base.ChangePopupUIState(UIElemCentralCityItemBase.PopupState.Hide);
    }

    public override void Update()
    {
        if (!this.IsHidden)
        {
            if (SysLocalDataBase.LocalDataBase.LocalPlayer.TotalCostRMB > 0)
            {
                base.ChangePopupUIState(UIElemCentralCityItemBase.PopupState.Hide);
            }
        }
    }

    public override bool HasNotice
    {
        get
        {
            return false;
        }
    }
}

/*
 * Central-city single-purchase entry. Each Update shows the popup while the activity has any
 * reward, and the notice follows whether its easy daily charge data can be picked.
 */
using GameCore;

public class UIElemCentralCitySinglePurchaseItem : UIElemCentralCityItemBase
{
    public override void OnButtonClick()
    {
        NotifyButtonClick(this, "OnTempButtonClick", 517);
    }

    public override void Update()
    {
        base.ChangePopupUIState(ActivityManager.Instance.GetActivity<SinglePurchaseActivity>().hasAnyReward ? UIElemCentralCityItemBase.PopupState.Show : UIElemCentralCityItemBase.PopupState.Hide);
    }

    public override bool HasNotice
    {
        get
        {
            return ActivityManager.Instance.GetActivity<SinglePurchaseActivity>().dailyChargeDataEasy.CanPick;
        }
    }
}

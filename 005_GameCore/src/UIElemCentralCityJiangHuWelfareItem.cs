/*
 * Central-city entry for the JiangHu welfare activity. Each Update shows the popup while the
 * activity has any reward and hides it otherwise, and the notice follows the activity's hasNotice.
 */
using GameCore;

public class UIElemCentralCityJiangHuWelfareItem : UIElemCentralCityItemBase
{
    public override void OnButtonClick()
    {
        NotifyButtonClick(this, "OnTempButtonClick", 561);
    }

    public override void Update()
    {
        base.ChangePopupUIState(ActivityManager.Instance.GetActivity<JiangHuWelfareActivity>().hasAnyReward ? UIElemCentralCityItemBase.PopupState.Show : UIElemCentralCityItemBase.PopupState.Hide);
    }

    public override bool HasNotice
    {
        get
        {
            return ActivityManager.Instance.GetActivity<JiangHuWelfareActivity>().hasNotice;
        }
    }
}

/*
 * Central-city entry for the world boss. Each Update turns the boss status and server time into a
 * popup state, a time text and a red point, then shows or hides the object by IsHidden. A click
 * passes the boss end time to NotifyButtonClick in countdown mode, and only once the activity and
 * its boss info exist.
 */
using GameCore;

public class UIElemCentralCityBossItem : UIElemCentralCityItemBase
{
    public override void OnButtonClick()
    {
        // Returns without notifying while there is no boss activity or no boss info yet, since the
        // end time passed below is read from that info.
        if (ActivityManager.Instance.GetActivity<WorldBossActivity>() == null)
        {
            return;
        }
        if (ActivityManager.Instance.GetActivity<WorldBossActivity>().worldBossInfo == null)
        {
            return;
        }
        NotifyButtonClick(this, "OnTempButtonClick", 368, ActivityManager.Instance.GetActivity<WorldBossActivity>().worldBossInfo.EndTime, UIElemCentralCityItemBase.TimeMode.Countdown, UIElemCentralCityItemBase.PopupState.Hide);
    }

    /// <summary>
    /// When the boss is closed, this hides the popup and returns before the red point is updated.
    /// Otherwise the status checks run in order; the three checks of status 2 exclude one another,
    /// so an ended boss stays hidden.
    /// </summary>
    public override void Update()
    {
        if (!BossResultView.IsWorldBossOpen())
        {
            base.ChangePopupUIState(UIElemCentralCityItemBase.PopupState.Hide);
            base.gameObject.SetActive(!this.IsHidden);
            return;
        }
        if (ActivityManager.Instance.GetActivity<WorldBossActivity>().worldBossInfo.WorldBossStatus == 1)
        {
            base.ChangePopupUIState(UIElemCentralCityItemBase.PopupState.Hide);
        }
        // Worked example with EndTime 1000000 ms and an interval of 300 s (300000 ms). At 1000000
        // or later the popup hides. At 600000 the sum is 900000, below EndTime, so the popup waits
        // and shows 700000. At 800000 the sum is 1100000, above EndTime, so it shows EndTime.
        if (ActivityManager.Instance.GetActivity<WorldBossActivity>().worldBossInfo.WorldBossStatus == 2 && SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds >= ActivityManager.Instance.GetActivity<WorldBossActivity>().worldBossInfo.EndTime)
        {
            base.ChangePopupUIState(UIElemCentralCityItemBase.PopupState.Hide);
        }
        else if (ActivityManager.Instance.GetActivity<WorldBossActivity>().worldBossInfo.WorldBossStatus == 2 && SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds + ActivityManager.Instance.GetActivity<WorldBossActivity>().worldBossInfo.IntervalTimeSeconds * 1000L < ActivityManager.Instance.GetActivity<WorldBossActivity>().worldBossInfo.EndTime)
        {
            base.ChangePopupUIState(UIElemCentralCityItemBase.PopupState.Waiting);
            base.SetTimeText(ActivityManager.Instance.GetActivity<WorldBossActivity>().worldBossInfo.EndTime - ActivityManager.Instance.GetActivity<WorldBossActivity>().worldBossInfo.IntervalTimeSeconds * 1000L);
        }
        else if (ActivityManager.Instance.GetActivity<WorldBossActivity>().worldBossInfo.WorldBossStatus == 2 && SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds + ActivityManager.Instance.GetActivity<WorldBossActivity>().worldBossInfo.IntervalTimeSeconds * 1000L > ActivityManager.Instance.GetActivity<WorldBossActivity>().worldBossInfo.EndTime)
        {
            base.ChangePopupUIState(UIElemCentralCityItemBase.PopupState.Show);
            base.SetTimeText(ActivityManager.Instance.GetActivity<WorldBossActivity>().worldBossInfo.EndTime);
        }
        if (ActivityManager.Instance.GetActivity<WorldBossActivity>().worldBossInfo.WorldBossStatus == 3)
        {
            base.ChangePopupUIState(UIElemCentralCityItemBase.PopupState.Finished);
            base.SetTimeText(ActivityManager.Instance.GetActivity<WorldBossActivity>().worldBossInfo.EndTime);
        }
        // Runs for every open boss after the popup state is settled, and visibility is set from
        // IsHidden last.
        base.SetRedPoint(SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds);
        base.gameObject.SetActive(!this.IsHidden);
    }

    public override bool HasNotice
    {
        get
        {
            return false;
        }
    }
}

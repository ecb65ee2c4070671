/*
 * Shows the periodic activity's current cycle number and remaining free times in two labels,
 * refreshed each time the tab is shown. The join button handler opens the cycle detail panel.
 */
using UnityEngine;

using GameCore;
using WeldaNix;
using WeldaNix.ClientClass;

using ClientServerCommon;
public class UIPnlActivityCycleTab : UIModule
{
    public SpriteText currentCycleLable;
    public AutoSpriteControlBase freeTimesBase;

    public override void OnShow()
    {
        base.OnShow();
        RefreshCycle();
    }

    public void RefreshCycle()
    {
        currentCycleLable.Visible = true;
        freeTimesBase.Visible = true;

        CycleInfo cycleinfo = ActivityManager.Instance.GetActivity<PeriodicActivity>().mActivityInfo.CycleInfo;
        // Adds one to the cycle only while it is below the count of cycle reward sets. With 3
        // sets, cycle 0 shows 1, cycle 2 shows 3, and cycle 3 also shows 3.
        this.currentCycleLable.Text = LocalText.GetText("UIActivityCycle_CurrentCycle", new object[] { AttributeTextHelper.GetLocalNumber100(cycleinfo.CurrentCycle < ConfigDatabase.DefaultCfg.ActivityConfig.cycleActivity.cycleDoneRewardSetIds.Count ? (cycleinfo.CurrentCycle + 1) : cycleinfo.CurrentCycle) });

        this.freeTimesBase.Text = string.Format("x{0}",ActivityManager.Instance.GetActivity<PeriodicActivity>().mActivityInfo.MiniInfo.LeftFreeTimes);
    }

    void OnClickJoinButton(UIButton btn)
    {
        SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlActivityCycleDetail), new object[0]);
    }
}

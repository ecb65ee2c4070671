/*
 * Quest panel tab logic. Initialize tags each tab button with a tab type from 1 to 3 and each
 * count button with 1 or 2. OnShow picks the tab from a single int argument or keeps the previous
 * one, and UpdateTabButtons disables the button for the current tab. UpdateTabCounts greys out the
 * daily and goal count buttons when nothing can be picked.
 */
using System.Collections.Generic;
using WeldaNix.ClientClass;

public partial class UIPnlQuest : UIModule
{
    public List<AutoSpriteControlBase> tabButtons;
    // 显示数量的Tab
    public List<AutoSpriteControlBase> tabCountButtons;

    // 展示的Tab
    private int currentTabType = 1;
    public int CurrentTabType
    {
        get { return currentTabType; }
    }

    #region Button事件

    public override bool Initialize()
    {
        if (!base.Initialize()) { return false; }
        // The lists need at least three tab buttons and two count buttons, or this indexing
        // throws.
        tabButtons[0].Data = 1;
        tabButtons[1].Data = 2;
        tabButtons[2].Data = 3;
        tabCountButtons[0].Data = 1;
        tabCountButtons[1].Data = 2;
        return true;
    }

    public override bool OnShow(_UILayer layer, params object[] args)
    {
        if (!base.OnShow(layer, args)) { return false; }
        if (args != null)
        {
            // Only a single argument is read, and it must be a boxed int; otherwise currentTabType
            // keeps its value from the previous show.
            if (args.Length == 1)
            {
                currentTabType = (int)args[0];
            }
        }
        SwitchTabButton(currentTabType);
        return true;
    }

    #endregion

    #region 方法

    /// <summary>
    /// 刷新Tab Button
    /// </summary>
    public void RefreshTabSelection()
    {
        this.UpdateTabButtons(this.currentTabType);
    }

    /// <summary>
    /// 显隐TAB
    /// </summary>
    public void UpdateTabButtons(int type)
    {
        for (int i = 0; i < tabButtons.Count; i++)
        {
            // The selected tab is disabled and the rest are enabled: for type 2, the buttons
            // tagged 1 and 3 stay clickable.
            tabButtons[i].controlIsEnabled = ((int)tabButtons[i].Data != type);
        }
    }

    /// <summary>
    /// 刷新可做任务数量
    /// </summary>
    public void UpdateTabCounts()
    {
        var dayCount = SysLocalDataBase.LocalDataBase.LocalPlayer.QuestData.QuestQuick.CanPickDailyQuestsCount;
        var goalCount = SysLocalDataBase.LocalDataBase.LocalPlayer.QuestData.QuestQuick.CanPickGoalQuestsCount;
        tabCountButtons[0].SetGrayFilter(dayCount <= 0);
        tabCountButtons[1].SetGrayFilter(goalCount <= 0);
        if (!tabCountButtons[0].IsWithNumber()) { tabCountButtons[0].Text = dayCount.ToString(); }
        if (!tabCountButtons[1].IsWithNumber()) { tabCountButtons[1].Text = goalCount.ToString(); }
    }

    #endregion

    #region 回调方法

    private void OnClickTabButton(UIButton btn)
    {
        SwitchTabButton((int)btn.Data);
    }

    #endregion
}

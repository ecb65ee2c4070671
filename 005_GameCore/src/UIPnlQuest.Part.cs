public partial class UIPnlQuest
{
    /// <summary>
    /// Makes type the shown tab, refreshes the tab buttons and their counts, and lists the tab's
    /// quests in the quest list.
    /// </summary>
    private void SwitchTabButton(int type)
    {
        currentTabType = type;
        UpdateTabButtons(type);
        UpdateTabCounts();
        SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlDailyGuid));
    }
}

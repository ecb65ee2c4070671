public partial class UIPnlQuest
{
    /// <summary>
    /// Makes type the shown tab and refreshes the tab buttons and their counts.
    /// </summary>
    private void SwitchTabButton(int type)
    {
        currentTabType = type;
        UpdateTabButtons(type);
        UpdateTabCounts();
    }
}

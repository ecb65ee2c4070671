using GameCore;

public partial class UIElemGuildApplyItem
{
	/// <summary>
	/// Asks whether to cancel the pending application; OK cancels it.
	/// </summary>
	private void CreateText()
	{
		LocalText.ShowMessageBox(LocalText.GetText("UIPnlGuildApplyList_CancelApply_Title"), LocalText.GetText("UIPnlGuildApplyList_CancelApply_Msg"), false, null, OnCancelApply);
	}
}

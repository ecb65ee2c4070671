using GameCore;

public partial class UIPnlGuildApplyList
{
	/// <summary>
	/// Asks whether to cancel the pending application before another guild can be created; OK
	/// cancels it.
	/// </summary>
	private void ShowQuitGuildConfirm()
	{
		LocalText.ShowMessageBox(LocalText.GetText("UIPnlGuildApplyList_CancelApply_Title"), LocalText.GetText("UIPnlGuildApplyList_CancelApply_Msg"), false, null, OnChangeCallbacked);
	}
}

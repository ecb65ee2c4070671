using GameCore;

public partial class UIPnlGuildTaskListTab
{
	/// <summary>
	/// With no free refresh left, asks whether to refresh the tasks anyway; OK sends the refresh.
	/// </summary>
	private void TryBuyRefreshCount()
	{
		LocalText.ShowMessageBox(string.Empty, LocalText.GetText("UIPnlGuildTaskListTab_BuyRefresh"), false, null, DoGetGetGuildTaskRefreshResponseCallback);
	}
}

using GameCore;

public partial class UIPnlActivityMonthCardTab
{
	/// <summary>
	/// Asks to confirm buying the month card at its cost; OK buys it, cancel closes the box.
	/// </summary>
	private void ShowBuyConfirmDialog()
	{
		ClientServerCommon.Cost cost = ClientServerCommon.ConfigDatabase.DefaultCfg.MonthCardConfig.monthCards[0].moneyCost;
		LocalText.ShowMessageBox(string.Empty, LocalText.GetText("UIPnlActivityMonthCard_BuyConfirm", cost.count), false, true, null, ConfirmBuyMonthCard, null, CloseMessageDialog);
	}
}

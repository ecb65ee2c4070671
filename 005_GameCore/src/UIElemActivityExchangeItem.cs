using UnityEngine;
using WeldaNix.ClientClass;
using GameCore;

/// <summary>
/// One row of an exchange tab: what is given, what is got, how many exchanges are left, and the exchange button.
/// </summary>
public class UIElemActivityExchangeItem : MonoBehaviour
{
	public SpriteText costLabel;
	public SpriteText rewardLabel;
	public SpriteText leftCountLabel;
	public UIButton exchangeBtn;

	private UIPnlActivityExchangeTab tab;
	private Exchange exchangeData;
	public Exchange ExchangeData
	{
		get { return this.exchangeData; }
	}

	public void SetData(UIPnlActivityExchangeTab tab, Exchange exchange)
	{
		this.tab = tab;
		this.exchangeData = exchange;
		costLabel.Text = LocalText.GetText("UIPnlActivityExchangeTab_Cost", SysLocalDataBase.GetAssetString(new Reward { Consumable = exchange.Costs }, false));
		rewardLabel.Text = LocalText.GetText("UIPnlActivityExchangeTab_Reward", SysLocalDataBase.GetAssetString(new Reward { Consumable = exchange.Rewards }, false));
		leftCountLabel.Text = LocalText.GetText("UIPnlActivityExchangeTab_LeftCount", exchange.LeftCount);
	}

	void OnExchangeClick(UIButton btn)
	{
		tab.SendExchange(this.exchangeData);
	}
}

using System.Collections.Generic;
using UnityEngine;
using WeldaNix.ClientClass;
using GameCore;

/// <summary>
/// Base of the activity tabs that exchange items; each tab names the activity holding its exchanges.
/// </summary>
public abstract class UIPnlActivityExchangeTab : UIModule
{
	public UIScrollList exchangeList;
	public GameObjectPool exchangePool;

	public abstract BasicActivity GetExchangeData();

	// The tab asks the server for its activity's exchanges each time it opens; the reply fills the list.
	public override bool OnShow(_UILayer layer, params object[] userDatas)
	{
		GameContext.RequestSender.Send(new QueryExchangeListRequest(GetType(), GetExchangeData().ActivityId));
		return base.OnShow(layer, userDatas);
	}

	public void SetExchanges(List<Exchange> exchanges)
	{
		exchangeList.ClearList(false);
		foreach (Exchange exchange in exchanges)
		{
			UIListItemContainer container = exchangePool.AllocateItem().GetComponent<UIListItemContainer>();
			UIElemActivityExchangeItem elem = container.gameObject.GetComponent<UIElemActivityExchangeItem>();
			elem.SetData(this, exchange);
			container.Data = elem;
			exchangeList.InsertItem(container);
		}
	}

	// Sends the exchange once the player holds every item it costs; otherwise tips the first item short.
	public void SendExchange(Exchange exchange)
	{
		foreach (Consumable cost in exchange.Costs)
		{
			Consumable held = SysLocalDataBase.LocalDataBase.LocalPlayer.SearchConsumable(cost.Id);
			if (held == null || held.Amount < cost.Amount)
			{
				SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), LocalText.GetText("UIPnlActivityExchangeTab_NotEnough", AttributeTextHelper.GetName(cost.Id)));
				return;
			}
		}
		GameContext.RequestSender.Send(new ExchangeRequest(GetType(), GetExchangeData().ActivityId, exchange.ExchangeId));
	}

	public void OnExchangeSuccess(Exchange exchange)
	{
		SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), LocalText.GetText("UIPnlActivityExchangeTab_Success", SysLocalDataBase.GetAssetString(new Reward { Consumable = exchange.Rewards }, false)));
		for (int i = 0; i < exchangeList.Count; ++i)
		{
			UIListItemContainer container = exchangeList.GetItem(i) as UIListItemContainer;
			UIElemActivityExchangeItem elem = container == null ? null : container.Data as UIElemActivityExchangeItem;
			if (elem != null && elem.ExchangeData.ExchangeId == exchange.ExchangeId)
				elem.SetData(this, exchange);
		}
	}

	public override void OnHide()
	{
		exchangeList.ClearList(false);
		base.OnHide();
	}
}

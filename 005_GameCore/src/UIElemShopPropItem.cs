using UnityEngine;
using ClientServerCommon;
using GameCore;
using WeldaNix.ClientClass;

/// <summary>
/// One goods row of a shop page: the name of what it sells; its buy button carries the goods id.
/// </summary>
public class UIElemShopPropItem : MonoBehaviour
{
	public UIListItemContainer uiContainer;
	public UIButton buyBtn;

	public void InitComponent(Goods goods)
	{
		uiContainer = GetComponent<UIListItemContainer>();
		uiContainer.Data = this;
		RefreshGoods(goods);
	}

	public virtual void RefreshGoods(Goods goods)
	{
		buyBtn.Data = goods.GoodsID;
		uiContainer.Text = AttributeTextHelper.GetName(ConfigDatabase.DefaultCfg.GoodConfig.GetGoodById(goods.GoodsID).itemId);
	}
}

using UnityEngine;
using WeldaNix.ClientClass;

/// <summary>
/// One goods row of a shop page; its buy button carries the goods id.
/// </summary>
public class UIElemShopPropItem : MonoBehaviour
{
	public UIListItemContainer uiContainer;
	public UIButton buyBtn;

	protected Goods goods;

	public void InitComponent(Goods goods)
	{
		uiContainer = GetComponent<UIListItemContainer>();
		uiContainer.Data = this;
		RefreshGoods(goods);
	}

	public virtual void RefreshGoods(Goods goods)
	{
		this.goods = goods;
		buyBtn.Data = goods.GoodsID;
	}
}

/// <summary>
/// Base of the shop pages that list goods: a scroll list filled from a pool of goods items.
/// </summary>
public class UIPnlShopPageBase : UIModule
{
	public UIScrollList scrollList;
	public GameObjectPool goodsItemPool;

	public override bool OnShow(_UILayer layer, params object[] userDatas)
	{
		if (!base.OnShow(layer, userDatas))
			return false;
		ClearItems();
		return true;
	}

	public override void OnHide()
	{
		ClearItems();
		base.OnHide();
	}

	protected virtual void Update()
	{
	}

	/// <summary>
	/// Stops a running fill and removes the listed goods.
	/// </summary>
	public void ClearItems()
	{
		StopCoroutine("FillData");
		scrollList.ClearList(false);
	}
}

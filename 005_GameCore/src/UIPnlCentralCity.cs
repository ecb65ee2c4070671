using GameCore;

/// <summary>
/// The central city's screen: its row of items, each opening its module on a tap and keeping its
/// popup, countdown and red point up to date. An activity's item shows only while the player holds
/// that activity.
/// </summary>
public class UIPnlCentralCity : UIModule
{
	public UIScrollList itemList;
	public UIElemCentralCityBossItem bossItem;
	public UIElemCentralCityFacebookItem facebookItem;
	public UIElemCentralCityJiangHuWelfareItem jiangHuWelfareItem;
	public UIElemCentralCityRechargeItem rechargeItem;
	public UIElemCentralCitySinglePurchaseItem singlePurchaseItem;

	public override void OnLoad()
	{
		foreach (UIElemCentralCityItemBase item in new UIElemCentralCityItemBase[] { bossItem, facebookItem, jiangHuWelfareItem, rechargeItem, singlePurchaseItem })
			itemList.InsertItem(item.gameObject);
	}

	public override bool OnShow(_UILayer layer, params object[] userDatas)
	{
		if (!base.OnShow(layer, userDatas))
			return false;
		jiangHuWelfareItem.gameObject.SetActive(ActivityManager.Instance.GetActivity<JiangHuWelfareActivity>() != null);
		singlePurchaseItem.gameObject.SetActive(ActivityManager.Instance.GetActivity<SinglePurchaseActivity>() != null);
		return true;
	}
}

using UnityEngine;
using ClientServerCommon;
using WeldaNix.ClientClass;

/// <summary>
/// One good of a mystery shop: the reward's icon and the buy button, disabled once bought.
/// </summary>
public class UIElemShopMysteryItem : MonoBehaviour
{
	public UIElemAssetIcon goodIcon;
	public UIButton buyBtn;
	public GameObject boughtMark;

	public MysteryGoodInfo goodInfo;

	/// <summary>
	/// The icon's border and the buy button carry the mystery good id.
	/// </summary>
	public void ShowGoodInfo(MysteryGoodInfo good)
	{
		goodInfo = good;
		ClientServerCommon.Reward reward = ConfigDatabase.DefaultCfg.MysteryShopConfig.GetMysteryGoodById(good.MysteryGoodId).reward;
		goodIcon.SetData(reward.id, reward.count);
		goodIcon.border.Data = good.MysteryGoodId;
		buyBtn.Data = good.MysteryGoodId;
		buyBtn.controlIsEnabled = !good.Bought;
		boughtMark.SetActive(good.Bought);
	}

	/// <summary>
	/// Shows this row's good again as the shop info now holds it.
	/// </summary>
	public void ShowGoodInfo(MysteryShopInfo shopInfo)
	{
		foreach (MysteryGoodInfo good in shopInfo.Goods)
		{
			if (good.MysteryGoodId == goodInfo.MysteryGoodId)
				ShowGoodInfo(good);
		}
	}
}

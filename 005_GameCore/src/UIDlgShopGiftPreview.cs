using System.Collections.Generic;
using UnityEngine;
using ClientServerCommon;

/// <summary>
/// Previews the rewards of gifts with a title, a tip and a confirm button that calls the opener
/// back by name.
/// </summary>
public class UIDlgShopGiftPreview : UIModule
{
	/// <summary>
	/// The rewards of one gift.
	/// </summary>
	public class sGiftData
	{
		public List<Reward> rewards;

		public sGiftData(List<Reward> rewards)
		{
			this.rewards = rewards;
		}
	}

	/// <summary>
	/// A gift of one item's reward.
	/// </summary>
	public class MultiItemInfo : sGiftData
	{
		public MultiItemInfo(Reward reward) : base(new List<Reward> { reward })
		{
		}
	}

	public SpriteText titleLabel;
	public SpriteText tipLabel;
	public UIButton okBtn;
	public UIScrollList rewardList;
	public GameObjectPool rewardPool;

	/// <summary>
	/// Arguments: the gifts, then optionally the title, the tip, the button text, and the script and
	/// method the button calls.
	/// </summary>
	public override bool OnShow(_UILayer layer, params object[] userDatas)
	{
		if (!base.OnShow(layer, userDatas))
			return false;
		rewardList.ClearList(true);
		IEnumerable<sGiftData> gifts = userDatas.Length > 0 ? userDatas[0] as IEnumerable<sGiftData> : null;
		foreach (sGiftData gift in gifts ?? new sGiftData[0])
		{
			foreach (Reward reward in gift.rewards)
			{
				UIListItemContainer item = rewardPool.AllocateItem().GetComponent<UIListItemContainer>();
				item.GetComponent<UIElemAssetIcon>().SetData(reward.id, reward.count);
				rewardList.InsertItem(item);
			}
		}
		titleLabel.Text = userDatas.Length > 1 ? (string)userDatas[1] : string.Empty;
		tipLabel.Text = userDatas.Length > 2 ? (string)userDatas[2] : string.Empty;
		okBtn.Text = userDatas.Length > 3 ? (string)userDatas[3] : string.Empty;
		okBtn.scriptWithMethodToInvoke = userDatas.Length > 4 ? userDatas[4] as MonoBehaviour : this;
		okBtn.methodToInvoke = userDatas.Length > 5 ? (string)userDatas[5] : "OnCloseClick";
		return true;
	}

	private void OnCloseClick(UIButton btn)
	{
		HideSelf();
	}
}

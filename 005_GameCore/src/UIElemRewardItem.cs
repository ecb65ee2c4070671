using UnityEngine;
using GameCore;

/// <summary>
/// One reward of a reward list: an asset id shown as an icon, or a text key, and its count.
/// </summary>
public class UIElemRewardItem : MonoBehaviour
{
	public UIElemAssetIcon rewardIcon;
	public SpriteText nameLabel;
	public SpriteText countLabel;

	public void SetData(object reward)
	{
		bool isAsset = reward is int;
		if (isAsset)
			rewardIcon.SetData((int)reward);
		rewardIcon.Hide(!isAsset);
		nameLabel.Text = isAsset ? string.Empty : LocalText.GetText(reward.ToString());
	}

	public void SetCount(int count)
	{
		countLabel.Text = count.ToString();
	}
}

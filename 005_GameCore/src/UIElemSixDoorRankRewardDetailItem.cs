/*
 * Fills one row of the rank-reward table with a single rank or a localized range, plus up to three
 * reward icons with their names.
 */
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;
using GameCore;

public class UIElemSixDoorRankRewardDetailItem : MonoBehaviour
{
	public SpriteText textRank;
	public UIElemAssetIcon[] iconReward;
	public SpriteText[] textReward;
	public UIListItemContainer container;

	public void SetReward(SixDoorsConfig.RankReward data)
	{
		//排名范围
		if (data.fromRank == data.toRank)
		{
			textRank.Text = data.fromRank.ToString();
		}
		else
		{
			textRank.Text = LocalText.GetText("UIElemSixDoorRankRewardItem_RankRange", new object[] { data.fromRank, data.toRank });
		}

		//物品信息
		if (null == data.reward)
		{
			// Both arrays are assumed to hold three fixed slots, and a null reward list clears all
			// of them.
			for (int index = 0; index != 3; ++index)
			{
				textReward[index].Text = string.Empty;
				iconReward[index].Hide(true);
			}
		}
		else
		{
			for (int index = 0; index != 3; ++index)
			{
				// Slots at or past reward.Count are blanked and hidden, so two rewards fill slots
				// 0 and 1 and hide slot 2. Rewards past the third are not shown.
				textReward[index].Text = data.reward.Count <= index ? string.Empty : AttributeTextHelper.GetName(data.reward[index].id);
				if (data.reward.Count > index)
				{
					iconReward[index].Hide(false);
					iconReward[index].SetData(data.reward[index].id, data.reward[index].count);
					iconReward[index].border.Data = data.reward[index].id;
				}
				else
				{
					iconReward[index].Hide(true);
				}
			}
		}
	}
}

using WeldaNix.ClientClass;
using GameCore;

public partial class UIElemTowerMultiAttackDetailItem
{
	/// <summary>
	/// Shows the layer (highlighted in the highlight colour), the reward icons of the battle and the
	/// first-pass reward mark; the view button carries the layer.
	/// </summary>
	public void SetItemData(int layer, CostAndRewardAndSync reward, CostAndRewardAndSync cost, bool highlighted, bool showFirstPassReward)
	{
		layerLabel.Text = (highlighted ? ColorTags.Highlight.ToString() : string.Empty) + LocalText.GetText("UIPnlTowerAttack_LayerName", layer);
		int count = reward == null || reward.Reward == null ? 0 : reward.Reward.Consumable.Count;
		for (int i = 0; i < rewardIcons.Count; i++)
		{
			if (i < count)
				rewardIcons[i].SetData(reward.Reward.Consumable[i].Id, reward.Reward.Consumable[i].Amount);
			layoutControl.SetChildVisible(rewardIcons[i].gameObject, i < count);
		}
		viewBattleBtn.Data = layer;
		firstPassRewardObj.SetActive(showFirstPassReward);
	}
}

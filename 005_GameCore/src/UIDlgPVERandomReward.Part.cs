using WeldaNix.ClientClass;

public partial class UIDlgPVERandomReward
{
	/// <summary>
	/// Shows the first item of the reward as the icon and the whole reward as the text.
	/// </summary>
	private void SetRewardInfo(Reward reward)
	{
		bool hasItem = reward != null && reward.Consumable.Count > 0;
		if (hasItem)
			rewardIcon.SetData(reward.Consumable[0].Id, reward.Consumable[0].Amount);
		rewardIcon.Hide(!hasItem);
		rewardDesc.Text = reward == null ? string.Empty : SysLocalDataBase.GetAssetString(reward, false);
	}
}

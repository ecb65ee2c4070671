using WeldaNix.ClientClass;

/// <summary>
/// A reward tip shown for the given number of seconds.
/// </summary>
public class UIPnlTip : UIModule
{
	/// <summary>
	/// A reward taken in as a potion, with its description.
	/// </summary>
	public class EatInPotionInfo
	{
		public Reward reward;
		public string desc;

		public EatInPotionInfo(Reward reward, string desc)
		{
			this.reward = reward;
			this.desc = desc;
		}
	}

	public UIElemAssetIcon rewardIcon;
	public SpriteText tipLabel;

	/// <summary>
	/// Arguments: the RewardTipInfo and the seconds it stays shown. Shows the reward's first item
	/// and the potion's description, or else the tip's text.
	/// </summary>
	public override bool OnShow(_UILayer layer, params object[] userDatas)
	{
		if (!base.OnShow(layer, userDatas))
			return false;
		RewardTipInfo tipInfo = userDatas.Length > 0 ? userDatas[0] as RewardTipInfo : null;
		if (tipInfo == null)
			return true;
		bool hasItem = tipInfo.reward != null && tipInfo.reward.Consumable.Count > 0;
		if (hasItem)
			rewardIcon.SetData(tipInfo.reward.Consumable[0].Id, tipInfo.reward.Consumable[0].Amount);
		rewardIcon.Hide(!hasItem);
		tipLabel.Text = tipInfo.potion != null ? tipInfo.potion.desc : tipInfo.text;
		if (userDatas.Length > 1)
			Invoke("HideSelf", (float)userDatas[1]);
		return true;
	}
}

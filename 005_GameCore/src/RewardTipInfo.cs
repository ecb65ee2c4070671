using WeldaNix.ClientClass;

/// <summary>
/// What the reward tip shows: the reward, a text, how it shows, and the potion the reward came from.
/// </summary>
public class RewardTipInfo
{
	public enum ShowRewardAction
	{
		Default,
	}

	public Reward reward;
	public string text;
	public ShowRewardAction action;
	public UIPnlTip.EatInPotionInfo potion;

	public RewardTipInfo(Reward reward, string text, ShowRewardAction action, UIPnlTip.EatInPotionInfo potion)
	{
		this.reward = reward;
		this.text = text;
		this.action = action;
		this.potion = potion;
	}
}

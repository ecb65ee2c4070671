namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One level reward.
	/// </summary>
	public class LevelReward
	{
	}
}

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// What an action cost and gave.
	/// </summary>
	public class CostAndRewardAndSync
	{
		public Reward Reward { get; set; }
	}
}

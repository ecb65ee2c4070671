namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The player's state in the draw lottery activity.
	/// </summary>
	public class ActivityDrawLotteryInfo
	{
	}
}

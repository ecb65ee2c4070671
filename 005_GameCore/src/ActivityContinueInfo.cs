namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The player's state in the continue activity.
	/// </summary>
	public class ActivityContinueInfo
	{
	}
}

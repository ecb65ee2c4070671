namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The player's state in the fixed time activity.
	/// </summary>
	public class ActivityFixedTimeInfo
	{
	}
}

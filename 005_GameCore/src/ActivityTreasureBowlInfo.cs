namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The player's state in the treasure bowl activity: its close time (server milliseconds) and the draws left.
	/// </summary>
	public class ActivityTreasureBowlInfo
	{
		public long CloseTime { get; set; }
		public int LeftCount { get; set; }
	}
}

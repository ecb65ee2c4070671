namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The world boss's status, its end time (server milliseconds) and its battle interval.
	/// </summary>
	public class WorldBoss_Data
	{
		public int WorldBossStatus { get; set; }
		public long EndTime { get; set; }
		public int IntervalTimeSeconds { get; set; }
	}
}

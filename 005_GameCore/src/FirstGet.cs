namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One first-get reward with its times (server milliseconds) and claim state.
	/// </summary>
	public class FirstGet
	{
		public int FirstGetId { get; set; }
		public int ItemId { get; set; }
		public long ShowTime { get; set; }
		public long OpenTime { get; set; }
		public long EndTime { get; set; }
		public int RemainCount { get; set; }
		public bool IsGetReward { get; set; }
		public bool IsMeetRequirement { get; set; }
	}
}

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The player's state of one month card (server milliseconds).
	/// </summary>
	public class OneMonthCardMiniInfo
	{
		public int MonthCardId { get; set; }
		public long DeadTime { get; set; }
		public long LastPickTime { get; set; }
	}
}

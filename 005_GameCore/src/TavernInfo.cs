namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The player's state at one tavern.
	/// </summary>
	public class TavernInfo
	{
		public int Id { get; set; }
		public int Free_LeftCount { get; set; }
		public long Free_LastStartTime { get; set; }
		public int NotFree_BuyCount { get; set; }
		public int CurrentLuckyPoint { get; set; }
		public int MaxLuckyPoint { get; set; }
	}
}

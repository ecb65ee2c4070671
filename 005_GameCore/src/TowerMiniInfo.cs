namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The player's weekly tower ranking.
	/// </summary>
	public class TowerMiniInfo
	{
		public int Rank { get; set; }
		public bool IsGetWeekReward { get; set; }
	}
}

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The player's progress in the tower.
	/// </summary>
	public class TowerInfo
	{
		public int CurrentLayer { get; set; }
		public int MaxPassLayer { get; set; }
		public TowerMiniInfo MiniInfo { get; set; } = new TowerMiniInfo();
	}
}

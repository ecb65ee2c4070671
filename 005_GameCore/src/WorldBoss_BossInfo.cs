namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The world boss: its id, name and hit points.
	/// </summary>
	public class WorldBoss_BossInfo
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public long HpMax { get; set; }
	}
}

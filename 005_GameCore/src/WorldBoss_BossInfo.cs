namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The world boss's hit points.
	/// </summary>
	public class WorldBoss_BossInfo
	{
		public long HpMax { get; set; }
	}
}

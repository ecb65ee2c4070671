namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The guild's combat state: attack count, protection and combat times (server milliseconds), and the combat stage.
	/// </summary>
	public class GuildCombatData
	{
		public int Stage { get; set; }
		public int CombatCount { get; set; }
		public long TomorrowInvinceTimeEnd { get; set; }
		public long LastCombatCountResetTime { get; set; }
		public long CombatEndTime { get; set; }
	}
}

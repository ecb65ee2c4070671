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

		public static GuildCombatData From(com.weldanix.corgi.protocol.GuildCombatData data)
		{
			return new GuildCombatData { Stage = data.stage, CombatCount = data.combatCount, TomorrowInvinceTimeEnd = data.tomorrowInvinceTimeEnd,
				LastCombatCountResetTime = data.lastCombatCountResetTime, CombatEndTime = data.combatEndTime };
		}
	}
}

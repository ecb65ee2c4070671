/*
 * Holds a guild's summary as the guild lists show it, built field by field from a protocol record.
 */
namespace WeldaNix.ClientClass
{
	/// <summary>
	/// A short record of a guild as the guild lists show it.
	/// </summary>
	public class GuildRecord
	{
		public int GuildId { get; set; }
		public string GuildName { get; set; }
		public int GuildLevel { get; set; }
		public int GuildIcon { get; set; }
		public int GuildRank { get; set; }
		public int CurrentGuildMemberCount { get; set; }
		public long CurrentGuildMoney { get; set; }
		public string OutsideAnnouncement { get; set; }
		public PlayerRecord GuildLeader { get; set; }
		public long BeatenEndTime { get; set; }
		public long LastRevengeeTime { get; set; }

		/// <summary>
		/// The protocol record's fields are read directly, so it cannot be null. Only the leader
		/// goes through PlayerRecord.From; every other field is copied as it stands.
		/// </summary>
		public static GuildRecord From(com.weldanix.corgi.protocol.GuildRecord record)
		{
			return new GuildRecord { GuildId = record.guildId, GuildName = record.guildName, GuildLevel = record.guildLevel, CurrentGuildMemberCount = record.currentGuildMemberCount,
				CurrentGuildMoney = record.currentGuildMoney, GuildIcon = record.guildIcon, GuildRank = record.guildRank, OutsideAnnouncement = record.outsideAnnouncement,
				GuildLeader = PlayerRecord.From(record.guildLeader), BeatenEndTime = record.beatenEndTime, LastRevengeeTime = record.lastRevengeeTime };
		}
	}
}

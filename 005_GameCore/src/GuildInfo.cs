/*
 * Holds the local player's guild state, with building levels looked up by building type.
 */
using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The local player's guild: money, icon, leader, announcements, tasks, buildings and combat.
	/// </summary>
	public class GuildInfo
	{
		public int GuildLevel { get; set; }
		public int GuildIcon { get; set; }
		public long TotalGuildMoney { get; set; }
		public int ApplicantCount { get; set; }
		public long LastInsideAnnouncementChangeTime { get; set; }
		public PlayerRecord GuildLeader { get; set; }
		public int RefreshTaskCount { get; set; }
		public List<PlayerRecord> RefreshPlayers { get; set; } = new List<PlayerRecord>();
		public List<GuildBuildingInfo> BuildingInfos { get; set; } = new List<GuildBuildingInfo>();
		public GuildCombatData GuildCombatData { get; set; } = new GuildCombatData();
		/// <summary>
		/// Finds the first building of the type. A type not in the list counts as level 0: for
		/// example, BuildingInfos holding only type 2 at level 3 gives 3 for type 2 and 0 for type
		/// 1.
		/// </summary>
		public int GetBuildingLevelByBuildingType(int type) { GuildBuildingInfo info = BuildingInfos.Find(b => b.BuildingType == type); return info == null ? 0 : info.BuildingLevel; }
	}
}

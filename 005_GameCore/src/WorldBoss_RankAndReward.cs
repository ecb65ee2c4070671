using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The world boss damage ranking.
	/// </summary>
	public class WorldBoss_RankAndReward
	{
		public List<PlayerRecord> RankRecords { get; set; } = new List<PlayerRecord>();
		public PlayerRecord SelfPlayerRecord { get; set; }
		public int SelfRank { get; set; }
		public WorldBoss_BossInfo BossInfo { get; set; } = new WorldBoss_BossInfo();
		// The last hit (Datas[0] its damage) and the lucky player (Datas[0] the reward so far); null when none.
		public PlayerRecord LastDamagePlayer { get; set; }
		public PlayerRecord LastLuckyPlayer { get; set; }
	}
}

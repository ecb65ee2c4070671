/*
 * Holds three ranking lists of player records, with an int for the local player's place in each
 * and that player's own record.
 */
using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The rankings and the local player's place in each.
	/// </summary>
	public class RankData
	{
		public PlayerRecord SelfPlayerRecord { get; set; }
		public int SelfSupermanRank { get; set; }
		public int SelfLevelRank { get; set; }
		public int SelfPlayerValueRank { get; set; }
		/// <summary>
		/// Each list starts empty, not null.
		/// </summary>
		public List<PlayerRecord> SupermanRank { get; set; } = new List<PlayerRecord>();
		public List<PlayerRecord> LevelRank { get; set; } = new List<PlayerRecord>();
		public List<PlayerRecord> PlayerValueRank { get; set; } = new List<PlayerRecord>();
	}
}

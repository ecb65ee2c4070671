/*
 * Holds one mine's state, converted from the protocol mine with its owner and assisting friends
 * turned into player records.
 */
using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One mine with its owner and the friends assisting the owner.
	/// </summary>
	public class MineInfo
	{
		public int MineId { get; set; }
		public PlayerRecord Owner { get; set; }
		public int FetchedMoney { get; set; }
		public long Time { get; set; }
		/// <summary>
		/// LocalDataBase.IsOwnerInvincible adds the mine's invincible minutes to this time and
		/// compares the sum with the server time.
		/// </summary>
		public long LastOccupyTime { get; set; }
		public List<PlayerRecord> AssistFriends { get; set; } = new List<PlayerRecord>();

		public static MineInfo From(com.weldanix.corgi.protocol.MineInfo mine)
		{
			// ConvertAll builds a new list, so later changes to the protocol's assistFriends list
			// do not reach AssistFriends.
			return new MineInfo { MineId = mine.mineId, Owner = PlayerRecord.From(mine.owner), FetchedMoney = mine.fetchedMoney,
				Time = mine.time, LastOccupyTime = mine.lastOccupyTime, AssistFriends = mine.assistFriends.ConvertAll(PlayerRecord.From) };
		}
	}
}

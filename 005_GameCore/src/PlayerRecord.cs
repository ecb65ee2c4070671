using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// A short record of a player as lists and rankings show it.
	/// </summary>
	public class PlayerRecord
	{
		public int PlayerId { get; set; }
		public string PlayerName { get; set; }
		public int PlayerLevel { get; set; }
		public List<int> Datas { get; set; } = new List<int>();
		public List<long> LongDatas { get; set; } = new List<long>();

		// A record the server left out stays null.
		public static PlayerRecord From(com.weldanix.corgi.protocol.PlayerRecord record)
		{
			if (record == null)
				return null;
			PlayerRecord result = new PlayerRecord { PlayerId = record.playerId, PlayerName = record.playerName, PlayerLevel = record.playerLevel };
			result.Datas.AddRange(record.datas);
			result.LongDatas.AddRange(record.longDatas);
			return result;
		}
	}
}

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One defend position of a guild with its defender and conqueror.
	/// </summary>
	public class GuildDefendPositionInfo
	{
		public int PosId { get; set; }
		public PlayerRecord DefenderRecord { get; set; }
		public PlayerRecord ConquerRecord { get; set; }

		// Null stays null: a position without defender or conqueror, or no position at all.
		public static GuildDefendPositionInfo From(com.weldanix.corgi.protocol.GuildDefendPositionInfo info)
		{
			return info == null ? null : new GuildDefendPositionInfo { PosId = info.posId,
				DefenderRecord = PlayerRecord.From(info.defenderRecord),
				ConquerRecord = PlayerRecord.From(info.conquerRecord) };
		}
	}
}

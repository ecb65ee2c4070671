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
	}
}

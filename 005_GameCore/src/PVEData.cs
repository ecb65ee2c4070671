namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The player's PVE state and the tips of its last events.
	/// </summary>
	public class PVEData
	{
		public string PVEGuessEventState { get; set; } = string.Empty;
		public string PVEAttrEventState { get; set; } = string.Empty;
		public PVE_PlayerData PVEPlayerData { get; set; }
		public PVE_GamingData LastPVEGamingData { get; set; }
	}
}

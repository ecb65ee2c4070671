namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The player's PVE history.
	/// </summary>
	public class PVE_PlayerData
	{
		public int PrevDayTopPvePoint { get; set; }
	}
}

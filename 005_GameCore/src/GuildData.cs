namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The local player's guild and standing in it.
	/// </summary>
	public class GuildData
	{
		public GuildInfo GuildInfo { get; set; } = new GuildInfo();
		public GuildMiniInfo MiniInfo { get; set; } = new GuildMiniInfo();
	}
}

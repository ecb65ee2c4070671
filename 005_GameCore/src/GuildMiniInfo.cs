namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The local player's own standing in the guild.
	/// </summary>
	public class GuildMiniInfo
	{
		public int GuildId { get; set; }
		public int RoleId { get; set; }
		public int GuildMoney { get; set; }
		public long LastViewInsideAnnouncementTime { get; set; }
		public int TaskRefreshGotCount { get; set; }
	}
}

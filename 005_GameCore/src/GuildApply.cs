namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One application to join the guild.
	/// </summary>
	public class GuildApply
	{
		public PlayerRecord ApplicantRecord { get; set; }
		public long ApplyTime { get; set; }
	}
}

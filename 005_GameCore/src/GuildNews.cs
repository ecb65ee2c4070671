namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One line of the guild's news.
	/// </summary>
	public class GuildNews
	{
		public int Type { get; set; }
		public long NewsTime { get; set; }
		public string NewsContent { get; set; }
	}
}

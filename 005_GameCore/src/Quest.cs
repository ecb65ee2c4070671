namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One quest and its phase.
	/// </summary>
	public class Quest
	{
		public int QuestId { get; set; }
		public int Phase { get; set; }
		public int Module { get; set; }
	}
}

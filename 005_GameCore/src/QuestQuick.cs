namespace WeldaNix.ClientClass
{
	/// <summary>
	/// Quick counts of the quests the player can pick.
	/// </summary>
	public class QuestQuick
	{
		public int CanPickDailyQuestsCount { get; set; }
		public int CanPickGoalQuestsCount { get; set; }
	}
}

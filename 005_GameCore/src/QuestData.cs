/*
 * Pairs the player's quest list with its pick counts; both start as empty instances.
 */
using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The player's quests.
	/// </summary>
	public class QuestData
	{
		public QuestQuick QuestQuick { get; set; } = new QuestQuick();
		public List<Quest> Quests { get; set; } = new List<Quest>();
	}
}

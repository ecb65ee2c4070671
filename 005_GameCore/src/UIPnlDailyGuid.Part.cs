using System.Collections.Generic;
using WeldaNix.ClientClass;
using ClientServerCommon;
using Reward = WeldaNix.ClientClass.Reward;

public partial class UIPnlDailyGuid
{
	/// <summary>
	/// Refreshes the rows of the changed quests; a finished quest's row is removed.
	/// </summary>
	private void UpdateQuestItems(List<Quest> quests, Reward reward)
	{
		foreach (Quest quest in quests)
		{
			UIListItemContainer item = FindItem(quest.QuestId);
			if (item == null)
				continue;
			if (QuestConfig.IsFinished(quest.Phase))
				scrollList.RemoveItem(item, true);
			else
				(item.Data as UIElemDailyGuidItem).Fill(quest, reward, OnClickItemOperatorButton);
		}
	}

	/// <summary>
	/// The panel's own start on each show: the list is filled again from the local player's daily
	/// quests.
	/// </summary>
	private new void Initialize()
	{
		scrollList.ClearList(true);
		ResetAndFillList();
	}
}

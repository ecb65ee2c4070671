using System.Collections.Generic;
using WeldaNix.ClientClass;
using ClientServerCommon;
using GameCore;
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
	/// The quests listed: those of the quest panel's shown tab, or the daily ones without it.
	/// </summary>
	private int ShownModule()
	{
		return SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlQuest)) ? SysUIEnv.UIManager.GetUIModule<UIPnlQuest>().CurrentTabType : ActivityModule.ACTIVITY_DAILY;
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

/*
 * Shows the player's activity quests as a scrolling list, and each item's button either opens
 * another screen or claims the quest's reward. OnShow runs the setup, and ResetAndFillList starts
 * the FillList coroutine, which adds one item per frame while isFillList is set. During that time
 * UpdateChangedQuests stores incoming quest changes in changedQuests instead of applying them.
 * StopAllCoroutines, called on hide or restart, clears that buffer and the flag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;
using GameCore;
using Reward = WeldaNix.ClientClass.Reward;

public partial class UIPnlDailyGuid : UIModule
{
	public UIScrollList scrollList;
	public GameObjectPool topItemPool;
	public GameObjectPool itemPool;

	private Reward reward;
	private List<Quest> changedQuests;
	/// <summary>
	/// True only while FillList is still adding items; UpdateChangedQuests checks it to decide
	/// whether to buffer or apply changes.
	/// </summary>
	private bool isFillList = false;

	public override bool OnShow(_UILayer parentLayer, params object[] prams)
	{
		if (base.OnShow(parentLayer, prams) == false)
		{
			return false;
		}

		Initialize();

		return true;
	}

	public override void OnHide()
	{
		base.OnHide();

		StopAllCoroutines();
	}

	public void ResetAndFillList()
	{
		// Stopping any earlier run first keeps two fills from inserting items into the same scroll
		// list at once.
		StopAllCoroutines();
		isFillList = true;
		StartCoroutine("FillList");
	}

	/// <summary>
	/// Stops only the coroutine started under the name FillList, unlocks the scroll list, scrolls
	/// back to the top and drops any buffered quest changes.
	/// </summary>
	private void StopAllCoroutines()
	{
		StopCoroutine("FillList");
		scrollList.lockUpdate = false;
        scrollList.ScrollPosition = 0;
		isFillList = false;
		changedQuests = null;
	}

	private IEnumerator FillList()
	{
		List<Quest> quests = SysLocalDataBase.LocalDataBase.LocalPlayer.GetActivityQuests(ShownModule());

		foreach (Quest quest in quests)
		{
			//检测这个任务已经完成就不会再显示
			if (QuestConfig.IsFinished(quest.Phase))
				continue;

			GameObject obj = itemPool.AllocateItem(scrollList.table.gameObject);
			obj.transform.localScale = Vector3.one;
			obj.SetActive(true);
			UIElemDailyGuidItem elem = obj.GetComponent<UIElemDailyGuidItem>();
			elem.Fill(quest, reward, OnClickItemOperatorButton);

			scrollList.InsertItem(elem.gameObject);

			UIButton operatorButton = elem.GetComponentInChildren<UIButton>();
			operatorButton.Data = quest;
			operatorButton.OnClick = OnClickItemOperatorButton;

			// Yielding after each item spreads the allocation and insertion over frames, one item
			// per frame.
			yield return null;
		}

		scrollList.Reposition();

		isFillList = false;

		yield break;
	}

	private UIListItemContainer FindItem(int questId)
	{
		for (int i = 0; i < scrollList.Count; i++)
		{
			UIListItemContainer itemContainer = scrollList.GetItem(i) as UIListItemContainer;
			if ((itemContainer.Data as UIElemDailyGuidItem).quest.QuestId == questId)
			{
				return itemContainer;
			}
		}

		return null;
	}

	private void OnClickItemOperatorButton(UIButton btn)
	{
		Quest quest = btn.Data as Quest;
		// Phase below 3 opens the quest's configured UI, phase 3 sends the reward request, and
		// phase 4 or higher does nothing.
		if (quest.Phase < 3) // 去完成
		{
			LocalText.GotoUI(ConfigDatabase.DefaultCfg.QuestConfig.GetQuestById(quest.QuestId).gotoUI);
		}
		else if (quest.Phase < 4)
		{
            //领取奖励
			GameContext.RequestSender.Send(new DailyQuestAttainRewardRequest(quest.QuestId));
		}
	}

	public void UpdateChangedQuests(List<Quest> quests, Reward reward)
	{
		// While filling, the first batch is kept as the given list, later batches are appended to
		// it, and only the most recent reward is kept.
		if (isFillList)
		{
			if (changedQuests == null)
				changedQuests = quests;
			else
				changedQuests.AddRange(quests);
			this.reward = reward;
			return;
		}

		UpdateQuestItems(quests, reward);
	}
}

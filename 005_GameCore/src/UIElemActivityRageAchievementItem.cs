using UnityEngine;
using ClientServerCommon;
using WeldaNix.ClientClass;

/// <summary>
/// One task row of the rage achievement activity: the quest's phase and its reward button.
/// </summary>
public class UIElemActivityRageAchievementItem : MonoBehaviour
{
	public UIListItemContainer container;
	public UIBox phaseBox;
	public UIButton rewardBtn;

	public Quest quest;

	/// <summary>
	/// The reward button carries the quest's configured rewards for the preview.
	/// </summary>
	public void UpdateData(Quest quest)
	{
		this.quest = quest;
		container.Data = this;
		phaseBox.SetState(quest.Phase);
		rewardBtn.Data = ConfigDatabase.DefaultCfg.QuestConfig.GetQuestById(quest.QuestId).rewards;
	}
}

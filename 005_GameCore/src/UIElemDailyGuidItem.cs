using System;
using UnityEngine;
using WeldaNix.ClientClass;

/// <summary>
/// One quest row of the daily guide: the quest's phase and its operation button.
/// </summary>
public class UIElemDailyGuidItem : MonoBehaviour
{
	public UIBox phaseBox;
	public UIButton operatorBtn;

	public Quest quest;
	public Reward reward;

	/// <summary>
	/// The row's container carries this item. The button carries the quest and is enabled while
	/// the quest can still be done or claimed (phase below 4).
	/// </summary>
	public void Fill(Quest quest, Reward reward, Action<UIButton> onOperatorClick)
	{
		this.quest = quest;
		this.reward = reward;
		UIListItemContainer container = GetComponent<UIListItemContainer>() ?? gameObject.AddComponent<UIListItemContainer>();
		container.Data = this;
		phaseBox.SetState(quest.Phase);
		operatorBtn.Data = quest;
		operatorBtn.OnClick = onOperatorClick;
		operatorBtn.controlIsEnabled = quest.Phase < 4;
	}
}

using UnityEngine;
using WeldaNix.ClientClass;

/// <summary>
/// A skill icon that can be ticked, one slot of a skill page.
/// </summary>
public class UIElemSkillSelectToggleItem : MonoBehaviour
{
	public UIElemAssetIcon skillIcon;
	public GameObject checkMark;

	/// <summary>
	/// Shows the skill, or hides the icon for null.
	/// </summary>
	public void SetSkill(Skill skill)
	{
		if (skill != null)
			skillIcon.SetData(skill);
		skillIcon.Hide(skill == null);
		skillIcon.Data = this;
	}

	/// <summary>
	/// Sets the tick.
	/// </summary>
	public void SetSelected(bool selected)
	{
		checkMark.SetActive(selected);
	}
}

using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using System.Collections.Generic;

public class UIElemSkillPageItem : MonoBehaviour
{
	public List<UIElemSkillSelectToggleItem> skillList;

	/// <summary>
	/// Slots past skillSlot.Count get null, and skills beyond skillList.Count are ignored. Filled
	/// slots also get SetSelected(false).
	/// </summary>
	public void SetSkills(List<Skill> skillSlot)
	{
		for (int index = 0; index < skillList.Count; ++index)
		{
			if(skillSlot.Count > index)
			{
				this.skillList[index].SetSkill(skillSlot[index]); 
                this.skillList[index].SetSelected(false);
			}
			else{
				this.skillList[index].SetSkill(null);
			}
		}
	}

}

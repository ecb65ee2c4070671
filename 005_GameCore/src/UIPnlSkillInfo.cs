using WeldaNix.ClientClass;

/// <summary>
/// The skill detail panel; its opener passes a callback to follow a selection made here.
/// </summary>
public class UIPnlSkillInfo : UIModule
{
	public delegate void OnSetSelectItemCallBack(Skill skill);
}

using GameCore;
using WeldaNix.ClientClass;

/// <summary>
/// The skill detail panel: the skill handed, with its name and level. Handed as changeable (second
/// argument), its change button lists the skills that can take its slot (seventh argument) on its
/// avatar; handed a callback (sixth argument), its select button calls it.
/// </summary>
public class UIPnlSkillInfo : UIModule
{
	public delegate void OnSetSelectItemCallBack(Skill skill);

	public SpriteText nameLabel;
	public SpriteText levelLabel;
	public UIButton changeBtn;
	public UIButton selectBtn;

	private Skill skill;
	private OnSetSelectItemCallBack callBack;
	private int skillSlotIndex;

	public override bool OnShow(_UILayer layer, params object[] userDatas)
	{
		if (!base.OnShow(layer, userDatas))
			return false;
		skill = (Skill)userDatas[0];
		callBack = userDatas[5] as OnSetSelectItemCallBack;
		skillSlotIndex = (int)userDatas[6];
		nameLabel.Text = AttributeTextHelper.GetName(skill.ResourceId);
		levelLabel.Text = LocalText.GetText("UIPnlAvatar_Label_SkillLevel", skill.LevelAttrib.Level);
		changeBtn.Hide(!(bool)userDatas[1]);
		selectBtn.Hide(callBack == null);
		return true;
	}

	private void OnChangeClick(UIButton btn)
	{
		HideSelf();
		SysUIEnv.UIManager.ShowUIModule(_UIType.UIDlgAvatarSkillStorage, SysLocalDataBase.LocalDataBase.LocalPlayer.SearchAvatar(skill.AvatarGUID), skill, skillSlotIndex);
	}

	private void OnSelectClick(UIButton btn)
	{
		HideSelf();
		callBack(skill);
	}
}

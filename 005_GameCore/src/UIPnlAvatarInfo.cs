using GameCore;
using WeldaNix.ClientClass;

/// <summary>
/// The avatar detail panel: the avatar handed (or named by its guid), with its name and level. Handed
/// as changeable (second argument, or alone), its change button lets another avatar take the
/// avatar's line-up or cheer position; handed an OnSelected callback (sixth argument), its select
/// button calls it.
/// </summary>
public class UIPnlAvatarInfo : UIModule
{
	public delegate void OnSelected(Avatar avatar);

	public SpriteText nameLabel;
	public SpriteText levelLabel;
	public UIButton changeBtn;
	public UIButton selectBtn;

	private Avatar avatar;
	private OnSelected onSelected;

	public override bool OnShow(_UILayer layer, params object[] userDatas)
	{
		if (!base.OnShow(layer, userDatas))
			return false;
		avatar = userDatas[0] as Avatar ?? SysLocalDataBase.LocalDataBase.LocalPlayer.SearchAvatar(userDatas[0] as string);
		onSelected = userDatas.Length > 5 ? userDatas[5] as OnSelected : null;
		nameLabel.Text = AttributeTextHelper.GetName(avatar.ResourceId);
		levelLabel.Text = LocalText.GetText("UIPnlAvatar_Label_SkillLevel", avatar.LevelAttrib.Level);
		changeBtn.Hide(userDatas.Length > 1 && !(bool)userDatas[1]);
		selectBtn.Hide(onSelected == null);
		return true;
	}

	private void OnChangeClick(UIButton btn)
	{
		HideSelf();
		SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlSelectAvatarList), avatar, AttributeTextHelper.IsEncourage(avatar));
	}

	private void OnSelectClick(UIButton btn)
	{
		HideSelf();
		onSelected(avatar);
	}
}

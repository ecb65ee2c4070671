using GameCore;
using WeldaNix.ClientClass;

/// <summary>
/// The equipment detail panel: the piece handed, with its name and level. Handed as changeable
/// (second argument), its change button lists the pieces that can take its place on its avatar;
/// handed an OnSelected callback (sixth argument), its select button calls it.
/// </summary>
public class UIPnlEquipmentInfo : UIModule
{
	public delegate void OnSelected(Equipment equipment);

	public SpriteText nameLabel;
	public SpriteText levelLabel;
	public UIButton changeBtn;
	public UIButton selectBtn;

	private Equipment equipment;
	private OnSelected onSelected;

	public override bool OnShow(_UILayer layer, params object[] userDatas)
	{
		if (!base.OnShow(layer, userDatas))
			return false;
		equipment = (Equipment)userDatas[0];
		onSelected = userDatas[5] as OnSelected;
		nameLabel.Text = AttributeTextHelper.GetName(equipment.ResourceId);
		levelLabel.Text = LocalText.GetText("UIPnlAvatar_Label_SkillLevel", equipment.LevelAttrib.Level);
		changeBtn.Hide(!(bool)userDatas[1]);
		selectBtn.Hide(onSelected == null);
		return true;
	}

	private void OnChangeClick(UIButton btn)
	{
		HideSelf();
		SysUIEnv.UIManager.ShowUIModule(_UIType.UIDlgAvatarEquipmentStorage, equipment, equipment.AvatarGUID, AttributeTextHelper.GetTypeOfEquipment(equipment.ResourceId));
	}

	private void OnSelectClick(UIButton btn)
	{
		HideSelf();
		onSelected(equipment);
	}
}

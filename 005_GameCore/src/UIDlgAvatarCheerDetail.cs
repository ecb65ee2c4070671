using System.Linq;
using GameCore;
using WeldaNix.ClientClass;

/// <summary>
/// The details of the cheer positions: the cheering avatars, and what they add to the line-up, one a
/// line.
/// </summary>
public class UIDlgAvatarCheerDetail : UIModule
{
	public SpriteText avatarLabel;
	public SpriteText attributeLabel;

	public override bool OnShow(_UILayer layer, params object[] userDatas)
	{
		if (!base.OnShow(layer, userDatas))
			return false;
		Player player = SysLocalDataBase.LocalDataBase.LocalPlayer;
		avatarLabel.Text = string.Join("\n", AttributeSource.GetCheerAvatars(player).ConvertAll(a => AttributeTextHelper.GetName(a.ResourceId)));
		attributeLabel.Text = string.Join("\n", AttributeSource.GetCheeredAttribute(player).Select(kv => AttributeTextHelper.GetAttributeLine(kv.Key, kv.Value)));
		return true;
	}

	private void OnClose(UIButton btn)
	{
		HideSelf();
	}
}

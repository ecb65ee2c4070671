/// <summary>
/// Shows a title and an explanation text, given as the two show arguments.
/// </summary>
public class UIDlgExplanation : UIModule
{
	public SpriteText titleLabel;
	public SpriteText textLabel;

	public override bool OnShow(_UILayer layer, params object[] userDatas)
	{
		if (!base.OnShow(layer, userDatas))
			return false;
		titleLabel.Text = userDatas.Length > 0 ? (string)userDatas[0] : string.Empty;
		textLabel.Text = userDatas.Length > 1 ? (string)userDatas[1] : string.Empty;
		return true;
	}

	private void OnCloseClick(UIButton btn)
	{
		HideSelf();
	}
}

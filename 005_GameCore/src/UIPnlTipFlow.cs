/// <summary>
/// The floating tips: the label shows the last tip shown.
/// </summary>
public class UIPnlTipFlow : UIModule
{
	public SpriteText tipLabel;

	/// <summary>
	/// Shown with a tip text as first argument, it shows that tip.
	/// </summary>
	public override bool OnShow(_UILayer layer, params object[] userDatas)
	{
		if (!base.OnShow(layer, userDatas))
			return false;
		if (userDatas != null && userDatas.Length > 0 && userDatas[0] is string)
			AddTip((string)userDatas[0]);
		return true;
	}

	/// <summary>
	/// Shows the tip, and the tip module when it is hidden.
	/// </summary>
	public bool AddTip(string tip)
	{
		if (!Visible)
			return SysUIEnv.UIManager.ShowUIModule(GetType(), tip);
		tipLabel.Text = tip;
		return true;
	}
}

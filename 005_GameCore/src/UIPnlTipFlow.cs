using System.Collections.Generic;

/// <summary>
/// The floating tips: each tip shown is kept, and the label shows the last one.
/// </summary>
public class UIPnlTipFlow : UIModule
{
	public SpriteText tipLabel;

	public readonly List<string> tips = new List<string>();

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
		tips.Add(tip);
		tipLabel.Text = tip;
		return true;
	}
}

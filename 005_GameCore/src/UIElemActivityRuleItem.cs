using UnityEngine;
using ClientServerCommon;

/// <summary>
/// One rule of an activity: its title and text.
/// </summary>
public class UIElemActivityRuleItem : MonoBehaviour
{
	public SpriteText titleLabel;
	public SpriteText descLabel;

	public void ShowRuleDesc(SixDoorsConfig.RuleDesc rule)
	{
		titleLabel.Text = rule.title;
		descLabel.Text = rule.desc;
	}
}

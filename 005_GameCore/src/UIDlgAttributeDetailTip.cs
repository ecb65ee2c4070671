using System.Collections.Generic;
using ClientServerCommon;
using GameCore;

/// <summary>
/// The tip with an avatar's attribute details: the attributes handed, one a line.
/// </summary>
public class UIDlgAttributeDetailTip : UIModule
{
	public SpriteText attributeLabel;

	public override bool OnShow(_UILayer layer, params object[] userDatas)
	{
		if (!base.OnShow(layer, userDatas))
			return false;
		List<AttributeCalculator.Attribute> attributes = (List<AttributeCalculator.Attribute>)userDatas[0];
		attributeLabel.Text = string.Join("\n", attributes.ConvertAll(a => AttributeTextHelper.GetAttributeLine(a.type, a.value)));
		return true;
	}

	private void OnClose(UIButton btn)
	{
		HideSelf();
	}
}

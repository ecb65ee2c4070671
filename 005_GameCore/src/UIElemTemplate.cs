using UnityEngine;

/// <summary>
/// The shared templates other controls copy their look from: icon borders and list-item
/// backgrounds.
/// </summary>
public class UIElemTemplate : MonoBehaviour
{
	private static UIElemTemplate inst;

	public UIElemIconBorderTempate iconBorderTemplate;
	public UIElemListItemBgTemplate listItemBgTemplate;

	public static UIElemTemplate Inst
	{
		get
		{
			if (inst == null)
				inst = new GameObject("UIElemTemplate").AddComponent<UIElemTemplate>();
			return inst;
		}
	}

	// Puts a value on the label at the control's centre; attributeType says which attribute it is.
	public void UpdateCenterTitleLabelText(AutoSpriteControlBase control, int attributeType, string text)
	{
		control.Text = text;
	}
}

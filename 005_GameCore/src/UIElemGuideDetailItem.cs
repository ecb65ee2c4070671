using UnityEngine;
using ClientServerCommon;

/// <summary>
/// One line of a freshman advice: the text of a sub-entry.
/// </summary>
public class UIElemGuideDetailItem : MonoBehaviour
{
	public SpriteText descLabel;

	public void Fill(GuideConfig.SubType line)
	{
		descLabel.Text = line.desc;
	}
}

using UnityEngine;
using GameCore;

/// <summary>
/// Shows an avatar's quality as the state of its box.
/// </summary>
public class UIElemQualityBtn : MonoBehaviour
{
	public UIBox qualityBox;

	public void SetQuality(int resourceId)
	{
		qualityBox.Hide(false);
		qualityBox.SetState(AttributeTextHelper.GetAvatarQualityLevel(resourceId));
	}

	/// <summary>
	/// Hides the quality (true) or shows it again.
	/// </summary>
	public void Hide(bool hide)
	{
		qualityBox.Hide(hide);
	}
}

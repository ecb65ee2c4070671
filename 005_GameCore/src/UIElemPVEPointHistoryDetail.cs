using UnityEngine;
using GameCore;

/// <summary>
/// One row of the dungeon point history: the points of one level, or of two levels side by side.
/// </summary>
public class UIElemPVEPointHistoryDetail : MonoBehaviour
{
	public SpriteText leftLevelLabel;
	public SpriteText leftPointLabel;
	public SpriteText rightLevelLabel;
	public SpriteText rightPointLabel;

	/// <summary>
	/// A right level of 0 leaves the right half empty.
	/// </summary>
	public void Refresh(int leftLevel, int leftPoint, int rightLevel = 0, int rightPoint = 0)
	{
		leftLevelLabel.Text = LocalText.GetText("UIPnlPVETranscript_Label_Level", leftLevel);
		leftPointLabel.Text = leftPoint.ToString();
		rightLevelLabel.Text = rightLevel > 0 ? LocalText.GetText("UIPnlPVETranscript_Label_Level", rightLevel) : string.Empty;
		rightPointLabel.Text = rightLevel > 0 ? rightPoint.ToString() : string.Empty;
	}
}

using System;
using UnityEngine;
using WeldaNix.ClientClass;
using GameCore;

/// <summary>
/// One milestone row of a spend or top-up activity: the tier amount and the progress towards it.
/// </summary>
public class UIElemProcessItemTemplate : MonoBehaviour
{
	public SpriteText targetLabel;
	public UIProgressBar progressBar;
	public GameObject doneMark;

	/// <summary>
	/// Progress runs from the previous tier (current) to this tier (target); next is the tier after,
	/// 0 for the last. tabType is 1 for the top-up tab and 2 for the spend tab.
	/// </summary>
	public void SetValues(int current, int target, int next, int doneCount, int tabType, Accumulate accumulate)
	{
		targetLabel.Text = AttributeTextHelper.GetLocalNumber100(target);
		float progress = target > current ? (float)(doneCount - current) / (target - current) : 1f;
		progressBar.Value = Math.Min(1f, Math.Max(0f, progress));
		doneMark.SetActive(doneCount >= target);
	}
}

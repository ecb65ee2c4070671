/*
 * Counts how many of each stone id are put in, where a stone click adds one and a minus click
 * takes one away; each minus button whose click data is that id shows while the id's count is
 * above zero.
 */
using System.Collections.Generic;

public partial class UIElemStoneAddtional
{
	/// <summary>
	/// How many of each stone (by id) are put in.
	/// </summary>
	public readonly Dictionary<int, int> usedStones = new Dictionary<int, int>();

	private void OnStoneClick(int stoneId)
	{
		int used;
		// TryGetValue leaves used at 0 for an unseen id, so its first click stores 1.
		usedStones.TryGetValue(stoneId, out used);
		usedStones[stoneId] = used + 1;
		ShowMinusButton(stoneId, true);
	}

	private void OnMinusStoneClick(int stoneId)
	{
		int used;
		if (!usedStones.TryGetValue(stoneId, out used) || used <= 0)
			return;
		usedStones[stoneId] = used - 1;
		// used is the count before the decrement, so 1 becomes 0 and hides the button.
		ShowMinusButton(stoneId, used > 1);
	}

	private void ShowMinusButton(int stoneId, bool show)
	{
		for (int i = 0; i < btnMinusStones.Length; i++)
		{
			if (btnMinusStones[i].ClickData == stoneId)
				btnMinusStones[i].Hide(!show);
		}
	}
}

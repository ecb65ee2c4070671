/*
 * Fills one leaderboard row with rank, player name and contribution.
 */
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;

public class UIElemSixDoorRankRewardItem : MonoBehaviour
{
	public SpriteText textRank;
	public SpriteText textPlayerName;
	public SpriteText textContribution;
	public UIListItemContainer container;

	public void SetRank(int index, int realContribution, string playerName, bool playerIsNoble)
	{
		// index is zero-based, so index 0 displays rank 1.
		int rank = index + 1;
		textRank.Text = rank.ToString();

		if (playerIsNoble)
		{
			textPlayerName.Text = playerName;
		}
		else
		{
			// Non-noble names get the string form of an opaque grey Color (0.655 per channel) put
			// in front of them.
			string nonNobleNameColor = new UnityEngine.Color(0.655f, 0.655f, 0.655f, 1f).ToString();
			textPlayerName.Text = nonNobleNameColor + playerName;
		}
		// Zero or negative contributions show blank.
		if (realContribution > 0)
		{
			textContribution.Text = realContribution.ToString();
		}
		else
		{
			textContribution.Text = string.Empty;
		}
	}
}

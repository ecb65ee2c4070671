using UnityEngine;
using WeldaNix.ClientClass;

/// <summary>
/// One row of the ranking list: rank, player name and the value the ranking is sorted by.
/// </summary>
public class UIElemRankListItem : MonoBehaviour
{
	public UIBox txtBg;
	public UIButton playerInforBtn;
	public SpriteText rankLabel;
	public SpriteText nameLabel;
	public SpriteText valueLabel;

	/// <summary>
	/// The value is Datas[1] for the superman ranking, the level for the level ranking and
	/// Datas[0] for the player value ranking; the info button carries the player id.
	/// </summary>
	public void RefreshPlayerInfo(UIPnlRankingTab.RankingType type, PlayerRecord player, string rank)
	{
		rankLabel.Text = rank;
		nameLabel.Text = player.PlayerName;
		switch (type)
		{
			case UIPnlRankingTab.RankingType.Superman:
				valueLabel.Text = player.Datas[1].ToString();
				break;
			case UIPnlRankingTab.RankingType.Level:
				valueLabel.Text = player.PlayerLevel.ToString();
				break;
			default:
				valueLabel.Text = player.Datas[0].ToString();
				break;
		}
		playerInforBtn.Data = player.PlayerId;
		playerInforBtn.controlIsEnabled = true;
	}
}

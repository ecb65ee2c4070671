using UnityEngine;
using WeldaNix.ClientClass;

/// <summary>
/// One row of the dungeon ranking: rank, player name and level.
/// </summary>
public class UIElemPVERankItem : MonoBehaviour
{
	public SpriteText rankLabel;
	public SpriteText nameLabel;
	public SpriteText levelLabel;

	public void SetPlayerRankItemInfo(PlayerRecord player, int rank)
	{
		rankLabel.Text = rank.ToString();
		nameLabel.Text = player.PlayerName;
		levelLabel.Text = player.PlayerLevel.ToString();
	}
}

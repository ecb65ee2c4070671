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
	public UIButton viewLineUpBtn;

	public void SetPlayerRankItemInfo(PlayerRecord player, int rank)
	{
		rankLabel.Text = rank.ToString();
		nameLabel.Text = player.PlayerName;
		levelLabel.Text = player.PlayerLevel.ToString();
		// As the row's prefab wires it: the view button hands the player to the panel's handler.
		viewLineUpBtn.Data = player;
		viewLineUpBtn.scriptWithMethodToInvoke = SysUIEnv.UIManager.GetUIModule<UIPnlPVERank>();
		viewLineUpBtn.methodToInvoke = "OnViewLineUpClick";
		GetComponent<UIListItemContainer>().Data = this;
	}
}

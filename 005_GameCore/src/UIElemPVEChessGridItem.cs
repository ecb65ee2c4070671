using UnityEngine;
using WeldaNix.ClientClass;

/// <summary>
/// One tile of the dungeon board: its icon, the marker of the player's position and the effect
/// that marks it as a possible move.
/// </summary>
public class UIElemPVEChessGridItem : MonoBehaviour
{
	public enum GridState
	{
		MoveFinished,
		Position
	}

	public UIButton itemBtn;
	public UIElemAssetIcon gridIcon;
	public GameObject positionMark;
	public GameObject effectRoot;

	public bool isEnabled;

	/// <summary>
	/// Shows the tile and disables it until AddDirectionEffect offers it as a move. A new player's
	/// board shows the tiles without their icons.
	/// </summary>
	public void SetIcon(PVE_Grid grid, GridState state, bool isNewPlayer)
	{
		itemBtn.Data = grid;
		bool showIcon = !isNewPlayer && grid.ResourceId != 0;
		if (showIcon)
			gridIcon.SetData(grid.ResourceId);
		gridIcon.Hide(!showIcon);
		positionMark.SetActive(state == GridState.Position);
		isEnabled = false;
		itemBtn.controlIsEnabled = false;
	}

	/// <summary>
	/// Enables the tile and puts the direction effect under its effect root, which it returns.
	/// </summary>
	public GameObject AddDirectionEffect(GameObject effect, bool glow, bool combat)
	{
		effect.transform.parent = effectRoot.transform;
		isEnabled = true;
		itemBtn.controlIsEnabled = true;
		return effectRoot;
	}
}

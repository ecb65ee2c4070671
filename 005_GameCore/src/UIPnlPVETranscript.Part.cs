using UnityEngine;
using WeldaNix.ClientClass;

public partial class UIPnlPVETranscript
{
	/// <summary>
	/// Shows the board of the gaming data. The tiles come with the board's prefab, which is not
	/// here: the board gets a tile for each grid of the data, wired to OnGridItemClick.
	/// </summary>
	public override bool OnShow(_UILayer layer, params object[] userDatas)
	{
		PVE_GamingData gamingData = userDatas.Length > 0 ? userDatas[0] as PVE_GamingData : null;
		if (!base.OnShow(layer, userDatas) || gamingData == null)
			return false;
		while (chessGrids.Count < gamingData.Grids.Count)
		{
			UIElemPVEChessGridItem tile = new GameObject("chessGrid" + chessGrids.Count).AddComponent<UIElemPVEChessGridItem>();
			tile.transform.parent = transform;
			tile.itemBtn.scriptWithMethodToInvoke = this;
			tile.itemBtn.methodToInvoke = "OnGridItemClick";
			chessGrids.Add(tile);
		}
		RefreshBattleView(gamingData);
		return true;
	}

	/// <summary>
	/// Redraws the board tiles and the moves offered from the current position.
	/// </summary>
	void RefreshGridItems(PVE_GamingData pve_GamingData)
	{
		InitPVEGridItems(pve_GamingData);
	}

	/// <summary>
	/// Shows the next tutorial action of the position in the tutorial panel.
	/// </summary>
	void OnUpdateTutorialPos()
	{
		if (actions == null || ++preIndex >= actions.Count)
			return;
		SysUIEnv.UIManager.ShowUIModule(PnlTutorialUIID, actions[preIndex]);
	}
}

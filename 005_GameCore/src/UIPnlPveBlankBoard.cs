/*
 * Blank PVE panel that, on the first frame after it is shown, resumes the player's PVE state. It
 * sends a BattleWinAction when no PVE player data exists, rebuilds a saved game session if one was
 * kept, or else opens UIPnlPVE.
 */
using ClientServerCommon;
using GameCore;
using UnityEngine;

public class UIPnlPveBlankBoard : UIModule
{
	private bool processShown = false;

	public override bool OnShow(_UILayer layer, params object[] args)
	{
		if (!base.OnShow(layer, args)) { return false; }

		processShown = true;

		return true;
	}

	// The run is taken up once the panel is on screen.
	private void Update()
	{
		if (processShown)
		{
			// The flag is cleared first, so Reenter runs once per show.
			processShown = false;
			Reenter();
		}
	}

	private void Reenter()
	{
		if (SysLocalDataBase.LocalDataBase.LocalPlayer.PVEData.PVEPlayerData == null)
		{
			GameContext.RequestSender.Send(new BattleWinAction());
			return;
		}

		if (SysLocalDataBase.LocalDataBase.LocalPlayer.PVEData.LastPVEGamingData != null)
		{
			SysLocalDataBase.LocalDataBase.GamingDataManager.CreateLocalGamingData(SysLocalDataBase.LocalDataBase.LocalPlayer.PVEData.LastPVEGamingData);
		}
		else
		{
			SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlPVE), SysLocalDataBase.LocalDataBase.LocalPlayer.PVEData.PVEPlayerData);
		}
	}
}

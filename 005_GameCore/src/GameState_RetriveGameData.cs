/*
 * Blocking state that fetches game data after login. Entering it shows the preamble panel and
 * starts LoadingProgress, which saves the local database and loads the login scene if it isn't
 * loaded yet. The coroutine then either connects to the player's last selected area or, when
 * already connected, goes straight to _RetriveGameData. A successful connection also ends in
 * _RetriveGameData, and a failed one asks the state machine for GameState_Upgrading.
 */
using WeldaNix;
using GameCore;
using ClientServerCommon;
using UnityEngine;
using WeldaNix.ClientClass;
using WeldaNix.ClientHelper;
using System.Collections;

internal sealed class GameState_RetriveGameData : GameStateBase
{
	public GameState_RetriveGameData()
	{
	}

	public override bool IsBlockingState
	{
		get
		{
			return true;
		}
	}

	public override void OnEscape()
	{
		GameCore.Logger.Log("GameState_RetriveGameData.OnEscape");
		Platform.Instance.ExitGame();
	}

	public override void OnEnter()
	{
		SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlGamePreamble));
		_StartLoadingProgress();
		base.OnEnter();
	}

	private void _ConnectToServer()
	{
		Area area = SysLocalDataBase.LocalDataBase.LocalPlayer.GetArea(SysLocalDataBase.LocalDataBase.LocalPlayer.LastSelectedAreaId);
		// If LastSelectedAreaId matches no area, no request is sent and no callback runs, so the
		// data is never requested.
		if (area != null)
		{
			GameContext.RequestSender.Send(new AreaLoginRequest(area.InterfaceServerIP, area.Port, NetType.Tcp, area.AreaID, area.SelteNorAreaId, _OnInterfaceServerConnectSucceed, _OnInterfaceServerConnectFailed));
		}
	}

	private void _OnInterfaceServerConnectSucceed(int connectedIPIndex)
	{
		_RetriveGameData();
	}

	private void _OnInterfaceServerConnectFailed(int errorCode, string errorMsg)
	{
		SysGameStateMachine.Instance.GetGameState<GameState_Upgrading>();
	}

	/// <summary>
	/// 获取游戏逻辑中需要的游戏数据
	/// </summary>
	private void _RetriveGameData()
	{
		// The reset request is sent before the callback request, and this order is kept on both
		// paths into this method.
		GameContext.RequestSender.Send(new PinResetRequest());

		GameContext.RequestSender.Send(new CallbackRequest(null));
	}

	private void _StartLoadingProgress()
	{
		// The coroutine is started by its name as a string, so renaming LoadingProgress leaves
		// this call with nothing to start and no compile error.
		StartCoroutine("LoadingProgress");
	}

	private bool _OnAnnouncementApproveButtonClick(object data)
	{
		SysGameStateMachine.Instance.GetGameState<GameState_Upgrading>();
		return true;
	}

	public IEnumerator LoadingProgress()
	{
		SysLocalDataBase.LocalDataBase.Save(false);

		SceneConfig.Scene loginScene = ConfigDatabase.DefaultCfg.SceneConfig.GetSceneByID(ConfigDatabase.DefaultCfg.SceneConfig.loginSceneId);

		// Check if the scene has been loaded already
		bool isSceneAlreadyLoaded = SysSceneManager.Inst.IsLevelLoaded(loginScene.levelName);
		// Skipping the load avoids loading a scene that is already present.
		if (false == isSceneAlreadyLoaded)
		{
			yield return SysSceneManager.Inst.LoadLevelAsync(loginScene.levelName);
		}

		//如果网络连接尚未建立，则重试连接；
		if (false == GameContext.RequestSender.IsInterfaceServerConnected)
		{
			// 连接网络
			_ConnectToServer();
		}
		else
		{
			//否则直接请求游戏数据
			_RetriveGameData();
		}
	}
}

/*
 * Login state that doesn't block. Entering it reports the current state to the platform and opens
 * the register dialog, and Escape quits the game. The public account methods pass their arguments
 * straight to Platform, which does the account and session work.
 */
using WeldaNix;
using GameCore;
using ClientServerCommon;
using UnityEngine;

internal sealed class GameState_Login : GameStateBase
{
	public GameState_Login()
	{
	}

	public override bool IsBlockingState
	{
		get
		{
			return false;
		}
	}

	public override void OnEscape()
	{
		GameCore.Logger.Log("GameState_Login.OnEscape");
		Platform.Instance.ExitGame();
	}

	public override void OnEnter()
	{
		Platform.Instance.UploadCurrentState(false);
		SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgRegister));
		base.OnEnter();
	}

	public void ConnectWithCredentials(string account, string password, bool remember, int mode)
	{
		Platform.Instance.Login(account, password, remember, mode);
	}

	public void ClearAccountSession()
	{
		Platform.Instance.Change_Login();
	}

	public void ConnectWithAuthToken(string account, string password, bool remember, int mode)
	{
		Platform.Instance.Register(account, password, remember, mode);
	}

	private bool _OnAnnouncementDetailClick(object data)
	{
		// Only a non-null, non-empty string is opened as a URL; any other data is ignored, and the
		// handler returns false in every case.
		string script = data as string;
		if ((script != null) && (script != string.Empty))
		{
			Application.OpenURL(script);
		}
		return false;
	}

	private bool _OnAnnouncementApproveButtonClick(object data)
	{
		SysGameStateMachine.Instance.GetGameState<GameState_Upgrading>();
		return true;
	}
}

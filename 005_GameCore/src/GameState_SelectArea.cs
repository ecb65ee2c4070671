/*
 * State where the player picks a server area; it doesn't block. Entering it opens the activation
 * code dialog and then the area list. SelectArea sends an area login request over TCP built from
 * the chosen area's server address, port and ids.
 */
using WeldaNix;
using GameCore;
using ClientServerCommon;
using UnityEngine;
using WeldaNix.ClientClass;
using WeldaNix.ClientHelper;

internal sealed partial class GameState_SelectArea : GameStateBase
{
	public GameState_SelectArea()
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
		GameCore.Logger.Log("GameState_SelectArea.OnEscape");
		Platform.Instance.ExitGame();
	}

	public override void OnEnter()
	{
		SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgActivationCode));
		SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlSelectArea));
		base.OnEnter();
	}

	public void SelectArea(Area selectedArea)
	{
		// A null area sends nothing and starts no connection.
		if (null != selectedArea)
		{
			GameContext.RequestSender.Send(new AreaLoginRequest(selectedArea.InterfaceServerIP, selectedArea.Port, NetType.Tcp, selectedArea.AreaID, selectedArea.SelteNorAreaId, _OnInterfaceServerConnectSucceed, _OnInterfaceServerConnectFailed));
		}
	}

	private bool _OnAnnouncementApproveButtonClick(object data)
	{
		SysGameStateMachine.Instance.GetGameState<GameState_Upgrading>();
		return true;
	}
}

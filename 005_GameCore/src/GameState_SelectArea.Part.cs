/// <summary>
/// The area login's callbacks: a connected area goes on to retrieve the game data.
/// </summary>
internal sealed partial class GameState_SelectArea
{
	private void _OnInterfaceServerConnectSucceed(int connectedIPIndex)
	{
		SysGameStateMachine.Instance.EnterGameState<GameState_RetriveGameData>(null);
	}

	private void _OnInterfaceServerConnectFailed(int errorCode, string errorMsg)
	{
		SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), errorMsg);
	}
}

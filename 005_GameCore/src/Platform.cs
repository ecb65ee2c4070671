using UnityEngine;

/// <summary>
/// The platform layer: account login and registration, state reports and leaving the game.
/// </summary>
public class Platform : MonoBehaviour
{
	public static Platform Instance { get; private set; }

	private void Awake()
	{
		Instance = this;
	}

	public void Login(string account, string password, bool remember, int mode)
	{
		GameCore.Logger.Log("Platform.Login account=" + account + " password=" + new string('*', password.Length));
	}

	public void Register(string account, string password, bool remember, int mode)
	{
		GameCore.Logger.Log("Platform.Register account=" + account + " password=" + new string('*', password.Length));
	}

	public void Change_Login()
	{
		SysGameStateMachine.Instance.EnterGameState<GameState_Login>(null);
	}

	public void UploadCurrentState(bool loggedIn)
	{
		GameCore.Logger.Log("Platform.UploadCurrentState " + loggedIn);
	}

	public void ExitGame()
	{
		Application.Quit();
	}
}

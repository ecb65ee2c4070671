using UnityEngine;

/// <summary>
/// The start component on the first scene's root object: creates the game's framework and enters
/// the login state.
/// </summary>
public class GameMain : MonoBehaviour
{
	private void Start()
	{
		gameObject.AddComponent<Platform>();
		gameObject.AddComponent<UIManager>();
		gameObject.AddComponent<SysGameStateMachine>().EnterGameState<GameState_Login>(null);
	}
}

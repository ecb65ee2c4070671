using UnityEngine;

/// <summary>
/// Holds the game states as components of its own object and runs the current one.
/// </summary>
public class SysGameStateMachine : MonoBehaviour
{
	public static SysGameStateMachine Instance { get; private set; }

	private GameStateBase currentState;

	private void Awake()
	{
		Instance = this;
	}

	public GameStateBase CurrentState
	{
		get
		{
			return currentState;
		}
	}

	public T GetGameState<T>() where T : GameStateBase
	{
		T state = GetComponent<T>();
		return state != null ? state : gameObject.AddComponent<T>();
	}

	/// <summary>
	/// Leaves the current state and enters T; a request carries the state's data.
	/// </summary>
	public T EnterGameState<T>(object request) where T : GameStateBase
	{
		T state = GetGameState<T>();
		currentState = state;
		// A new state starts on a clear screen: the modules shown in the state left are hidden.
		Transform modules = UIManager.Instance.transform;
		for (int i = 0; i < modules.childCount; i++)
		{
			UIManager.Instance.HideUIModule(modules.GetChild(i).GetComponent<UIModule>().GetType());
		}
		if (request != null)
		{
			state.SetData(request);
		}
		state.OnLoad();
		state.OnEnter();
		return state;
	}

	private void Update()
	{
		if (currentState != null)
		{
			currentState.OnUpdate();
		}
	}
}

using UnityEngine;

/// <summary>
/// A state of the game. SysGameStateMachine loads and enters one state at a time and updates it
/// every frame.
/// </summary>
public class GameStateBase : MonoBehaviour
{
	public virtual bool IsBlockingState
	{
		get
		{
			return true;
		}
	}

	public virtual void SetData(object data)
	{
	}

	public virtual void OnLoad()
	{
	}

	public virtual void OnEnter()
	{
	}

	public virtual void OnUpdate()
	{
	}

	public virtual void OnEscape()
	{
	}
}

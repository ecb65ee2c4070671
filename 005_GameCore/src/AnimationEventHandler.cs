using UnityEngine;

/// <summary>
/// Hands the events of an animation to the script that listens for them.
/// </summary>
public class AnimationEventHandler : MonoBehaviour
{
	public delegate void UserEventDelegate(string eventName, object param);

	public UserEventDelegate userEventDelegate;

	// What an event of the animation's clip calls, with the event's name.
	public void OnUserEvent(string eventName)
	{
		if (userEventDelegate != null)
			userEventDelegate(eventName, null);
	}
}

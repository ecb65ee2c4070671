using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays a particle effect and then calls the callbacks waiting for its end. The effects' art is
/// not part of this build, so an effect ends as soon as it starts.
/// </summary>
public class FXController : MonoBehaviour
{
	public delegate void FinishCallback(object userData);

	private readonly List<KeyValuePair<FinishCallback, object>> finishCallbacks = new List<KeyValuePair<FinishCallback, object>>();

	public void AddFinishCallback(FinishCallback callback, object userData)
	{
		finishCallbacks.Add(new KeyValuePair<FinishCallback, object>(callback, userData));
	}

	public void Start()
	{
		foreach (KeyValuePair<FinishCallback, object> callback in finishCallbacks.ToArray())
			callback.Key(callback.Value);
	}
}

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Moves an object along an animation curve and then calls the callbacks waiting for its end. The
/// curves' data is not part of this build, so a curve ends as soon as it starts.
/// </summary>
public class AnimCurve : MonoBehaviour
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

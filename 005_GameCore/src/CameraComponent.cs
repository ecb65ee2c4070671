using UnityEngine;

/// <summary>
/// The main camera that shows the 3D scenes.
/// </summary>
public static class CameraComponent
{
	public static readonly Camera MainCamera = new GameObject("MainCamera").AddComponent<Camera>();
}

using UnityEngine;

/// <summary>
/// The scene camera that takes touches on 3D objects of the game world.
/// </summary>
public static class GameLogicCamera
{
	public static readonly Camera EventCamera = new GameObject("EventCamera").AddComponent<Camera>();
}

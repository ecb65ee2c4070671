using UnityEngine;

/// <summary>
/// Loads assets from the asset bundles. The bundles are not part of this build, so a loaded object
/// is the engine's blank placeholder for a missing asset.
/// </summary>
public class ResourceManager
{
	public static readonly ResourceManager Instance = new ResourceManager();

	public T LoadAssetFromBundle<T>(string path) where T : Object
	{
		return Resources.Load<T>(path);
	}
}

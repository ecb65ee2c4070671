using UnityEngine;

/// <summary>
/// Loads assets from the asset bundles. The bundles are not part of this build, so a loaded object
/// is a blank one named after its path, standing in for the missing art.
/// </summary>
public class ResourceManager
{
	public static readonly ResourceManager Instance = new ResourceManager();

	public T LoadAssetFromBundle<T>(string path) where T : Object
	{
		return new GameObject(path) as T;
	}
}

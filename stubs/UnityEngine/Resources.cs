// Plain stand-in of the Unity engine: asset loading. The art is not part of this build, so every
// asset asked for as a GameObject loads as a blank placeholder named after its path (missing art is
// a blank placeholder): it supplies the scripts asked of it, as a prefab's would.
namespace UnityEngine
{
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object
		{
			return typeof(T) == typeof(GameObject) ? new GameObject(path) { placeholder = true } as T : null;
		}
	}
}

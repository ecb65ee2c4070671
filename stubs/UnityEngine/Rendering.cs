// Plain stand-in of the Unity engine: renderers, materials, shaders, particle systems and cameras,
// holding only the state the game sets (nothing is drawn).
namespace UnityEngine
{
	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			return new Shader { name = name };
		}
	}

	public class Material : Object
	{
		public Shader shader;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = { new Material() };
	}

	public class ParticleSystem : Component
	{
	}

	// Maps the viewport to world space through its own transform (a unit orthographic view).
	public class Camera : Behaviour
	{
		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			return transform.TransformPoint(position);
		}

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			return transform.InverseTransformPoint(position);
		}
	}

	public struct Ray
	{
	}

	public struct RaycastHit
	{
	}
}

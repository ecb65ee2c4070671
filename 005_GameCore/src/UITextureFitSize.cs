using UnityEngine;

/// <summary>
/// Scales a textured object to fit its texture; holds the texture's size.
/// </summary>
public class UITextureFitSize : MonoBehaviour
{
	public Vector2 textureSize;
}

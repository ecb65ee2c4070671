using UnityEngine;

/// <summary>
/// A button that shows a 3D model through its own camera; data holds what it shows.
/// </summary>
public class UIBtnCamera : MonoBehaviour
{
	public object data;
}

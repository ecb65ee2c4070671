using UnityEngine;

/// <summary>
/// The objects of the 3D guild hall scene: the camera root, the roots the building models go under,
/// the fixed announcement and shop buttons and the scroller that turns the camera. The scene is
/// not part of this build, so its objects and fixed buttons are blank.
/// </summary>
public class GuildSceneData : MonoBehaviour
{
	private static GuildSceneData instance;

	public GameObject cameraRoot;
	public GameObject battleRoot;
	public GameObject mainRoot;
	public GameObject taskRoot;
	public UIButton announcementNameButton;
	public UIButton shopNameButton;
	public UIListButton3D[] announcementButtons;
	public UIListButton3D[] shopButtons;
	public UIScroller scroller;

	public static GuildSceneData Instance
	{
		get
		{
			if (instance == null)
				instance = new GameObject("GuildSceneData").AddComponent<GuildSceneData>();
			return instance;
		}
	}
}

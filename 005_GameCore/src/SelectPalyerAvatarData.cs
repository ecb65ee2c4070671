using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The objects of the avatar-selection scene: the three stones that turn, the role anchor on each
/// and the selection effect. The scene is not part of this build, so they are blank objects.
/// </summary>
public class SelectPalyerAvatarData : MonoBehaviour
{
	private static SelectPalyerAvatarData inst;

	public List<GameObject> avatarRoles = new List<GameObject>();
	public List<GameObject> stoneObjs = new List<GameObject>();
	public List<Vector3> stonePos = new List<Vector3>();
	public GameObject selectAni;
	public float dragDelta;

	public static SelectPalyerAvatarData Inst
	{
		get
		{
			if (inst == null)
				inst = new GameObject("SelectPalyerAvatarData").AddComponent<SelectPalyerAvatarData>();
			return inst;
		}
	}

	private void Awake()
	{
		for (int i = 0; i < 3; i++)
		{
			GameObject stone = new GameObject("stone" + i);
			stone.transform.parent = transform;
			GameObject role = new GameObject("role" + i);
			role.transform.parent = stone.transform;
			stoneObjs.Add(stone);
			avatarRoles.Add(role);
			stonePos.Add(stone.transform.position);
		}
	}
}

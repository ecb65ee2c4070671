using UnityEngine;

/// <summary>
/// On a guild building model: which building it is, its name anchor, its clickable parts and
/// where the guild leader stands.
/// </summary>
public class GuildBuildingData : MonoBehaviour
{
	public enum BuildingKind
	{
		BATTLE,
		MAIN,
		TASK
	}

	public BuildingKind type;
	public GameObject nameGo;
	public UIListButton3D[] buildingButtons = new UIListButton3D[0];
	public Transform leaderPos;
}

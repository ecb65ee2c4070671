using UnityEngine;
using ClientServerCommon;

/// <summary>
/// On a guild building model: which building it is, its name anchor, its clickable parts and
/// where the guild leader stands.
/// </summary>
public class GuildBuildingData : MonoBehaviour
{
	public enum BuildingKind
	{
		BATTLE = GameCore.GameDefines.BuildingType.BATTLE,
		MAIN = GameCore.GameDefines.BuildingType.MAIN,
		TASK = GameCore.GameDefines.BuildingType.TASK
	}

	public BuildingKind type;
	public GameObject nameGo;
	public UIListButton3D[] buildingButtons;
	public Transform leaderPos;

	// The model's prefab is missing (a blank placeholder named after its asset path), so its kind
	// is that of the building whose level config names this model.
	private void Awake()
	{
		foreach (GuildConfig.Building building in ConfigDatabase.DefaultCfg.GuildConfig.guildBuildingConfig.buildings)
			foreach (GuildConfig.BuildingLevel level in building.levels)
				if (gameObject.name.EndsWith("/" + level.guildRes))
					type = (BuildingKind)building.type;
	}
}

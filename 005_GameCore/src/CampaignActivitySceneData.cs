using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The zones of the activity campaign scene, each with its clickable zone, name anchor and open-time
/// anchor. The scene is not part of this build, so it holds no zones.
/// </summary>
public class CampaignActivitySceneData : MonoBehaviour
{
	/// <summary>
	/// One zone of the scene; a click on it calls the handler with the zone's data.
	/// </summary>
	public class ActivityCampaignInfo
	{
		public UIButton3D zoneButton;
		public GameObject campaignNameRoot;
		public GameObject activityOpenTimeBtn;
		public bool isClosed;

		public void AddClickHandler(MonoBehaviour script, string method, object data)
		{
			zoneButton.scriptWithMethodToInvoke = script;
			zoneButton.methodToInvoke = method;
			zoneButton.Data = data;
		}
	}

	private static CampaignActivitySceneData singleton;

	public List<ActivityCampaignInfo> activityCampaignInfos = new List<ActivityCampaignInfo>();

	public static CampaignActivitySceneData Singleton
	{
		get
		{
			if (singleton == null)
				singleton = new GameObject("CampaignActivitySceneData").AddComponent<CampaignActivitySceneData>();
			return singleton;
		}
	}

	// A closed zone is greyed; the zone stays clickable so that a click can say why.
	public void SetCampaignState(ActivityCampaignInfo info, bool isClosed, bool gray)
	{
		info.isClosed = isClosed;
		info.zoneButton.SetGrayFilter(gray && isClosed);
	}
}

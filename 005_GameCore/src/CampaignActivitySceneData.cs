using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The zones of the activity campaign scene, each with its clickable zone, name anchor and open-time
/// anchor: one per activity zone of the campaign config, in its order, as the screen pairs them.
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

	void Awake()
	{
		foreach (ClientServerCommon.CampaignConfig.ActivityZone zone in ClientServerCommon.ConfigDatabase.DefaultCfg.CampaignConfig.activityZones)
		{
			GameObject zoneObject = new GameObject(zone.positionName);
			zoneObject.transform.parent = transform;
			ActivityCampaignInfo info = new ActivityCampaignInfo { zoneButton = zoneObject.AddComponent<UIButton3D>(), campaignNameRoot = new GameObject("campaignNameRoot"), activityOpenTimeBtn = new GameObject("activityOpenTimeBtn") };
			info.campaignNameRoot.transform.parent = zoneObject.transform;
			info.activityOpenTimeBtn.transform.parent = zoneObject.transform;
			activityCampaignInfos.Add(info);
		}
	}

	// A closed zone is greyed; the zone stays clickable so that a click can say why.
	public void SetCampaignState(ActivityCampaignInfo info, bool isClosed, bool gray)
	{
		info.isClosed = isClosed;
		info.zoneButton.SetGrayFilter(gray && isClosed);
	}
}

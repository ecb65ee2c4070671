using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows, hides and finds the UI modules, by type or by the ids the game uses. Each module is
/// created on first use as a child of the manager's object and stays loaded; a hidden module is
/// inactive.
/// </summary>
public class UIManager : MonoBehaviour
{
	public enum EUIID
	{
		DlgGuildAnnouncement = 1,
		DlgGuildRectify = 547,
		PnlGuildShop = 2,
		PnlGuildMainTab = 535,
		PnlGuildTaskMain = 3,
		PnlGuildSelectDefender = 4
	}

	/// <summary>
	/// The new-player guide: its mask object and whether a guide step is running.
	/// </summary>
	public class GuideManager
	{
		private readonly GameObject guideMask = new GameObject("GuideMask");

		public GameObject GetGuideMask()
		{
			return guideMask;
		}

		// No tutorial runs in this build, so no guide step is ever in progress.
		public bool IsInGuidingProcess(TutorialStage stage)
		{
			return false;
		}
	}

	// The modules the game opens by id (UIManager.EUIID, _UIType, EUIModuleNames or a bare number).
	// Ids whose module is not in the game (294, 296, 325, 536, 544 and some _UIType dialogs) have
	// no entry.
	private static readonly Dictionary<int, Type> moduleIds = new Dictionary<int, Type>
	{
		{ 22, typeof(UIPnlAvatarInfo) },
		{ _UIType.UIDlgEquipmentInfo, typeof(UIPnlEquipmentInfo) },
		{ _UIType.UIDlgSkillInfo, typeof(UIPnlSkillInfo) },
		{ _UIType.UIDlgShopGiftPreview, typeof(UIDlgShopGiftPreview) },
		{ _UIType.UIDlgGetNewAvatar, typeof(UIPnlSelectAvatarList) },
		{ _UIType.UIDlgAvatarEquipmentStorage, typeof(UIPnlSelectEquipmentList) },
		{ _UIType.UIDlgAvatarSkillStorage, typeof(UIPnlSelectSkillList) },
		{ _UIType.UIDlgSelectTroopLocal, typeof(UIDlgMineChooseFriend) },
		{ _UIType.UIPnlActivityMonthCard, typeof(UIPnlActivityMonthCardTab) },
		{ (int)EUIModuleNames.SixDoorRules, typeof(UIPnlActivitySixDoorRules) },
		{ 149, typeof(UIPnlTipFlow) },
		{ 265, typeof(UIDlgLineUpAvatars) },
		{ 327, typeof(UIPnlSelectPlayerAvatar) },
		{ 336, typeof(UIPnlTutorialBattleResult) },
		{ 368, typeof(UIPnlWorldBoss) },
		{ 517, typeof(UIPnlActivitySinglePurchaseTab) },
		{ 518, typeof(UIPnlGuildScene) },
		{ (int)EUIID.PnlGuildMainTab, typeof(UIPnlGuildMainBase) },
		{ (int)EUIID.PnlGuildShop, typeof(UIPnlGuildShop) },
		{ (int)EUIID.PnlGuildTaskMain, typeof(UIPnlGuildTaskListTab) },
		{ (int)EUIID.PnlGuildSelectDefender, typeof(UIPnlGuildSelectDefender) },
		{ (int)EUIID.DlgGuildRectify, typeof(UIPnlGuildCombatTab) },
		{ 553, typeof(UIPnlGuildCombatAttackList) },
		{ 554, typeof(UIPnlGuildCombatRevengeList) },
		{ 555, typeof(UIPnlGuildSetDefender) },
		{ 560, typeof(UIPnlGuildCombatDefendList) },
		{ 561, typeof(UIPnlActivityJiangHuWelfare) },
		{ 573, typeof(UIPnlTowerRankingListThisWeek) },
		{ 574, typeof(UIPnlTowerRankingListLastWeek) },
		{ 575, typeof(UIPnlTowerRankingListReward) },
		{ 577, typeof(UIPnlTowerIndex) },
		{ 578, typeof(UIPnlTowerAttack) },
		{ 579, typeof(UIPnlTowerShop) },
		{ 580, typeof(UIPnlTowerSingleAttackBattleResult) },
		{ 581, typeof(UIPnlTowerMultiAttackBattleResult) },
		{ 582, typeof(UIPnlTowerBossRewardPreview) }
	};

	public static UIManager Instance { get; private set; }

	private readonly _UILayer layer = new _UILayer();
	private readonly GuideManager guideManager = new GuideManager();
	// Shown modules in the order they were shown; the last one covers the others.
	private readonly List<UIModule> shown = new List<UIModule>();

	public Camera ScreenCamera { get; private set; }

	// Cleared while the game locks the screen against touches.
	public bool InputEnabled { get; private set; }

	private void Awake()
	{
		Instance = this;
		ScreenCamera = gameObject.AddComponent<Camera>();
		InputEnabled = true;
	}

	public bool ShowUIModule(Type type, params object[] userDatas)
	{
		UIModule module = Load(type);
		UIModule top = shown.Count > 0 ? shown[shown.Count - 1] : null;
		module.gameObject.SetActive(true);
		if (!module.OnShow(layer, userDatas))
		{
			module.gameObject.SetActive(false);
			shown.Remove(module);
			return false;
		}
		// A module shown again from under others comes back on top; the one it covers now waits.
		if (top != null && top != module)
		{
			top.SuspendSceneBehaviour();
			if (shown.Remove(module))
				module.ResumeSceneBehaviour();
		}
		shown.Remove(module);
		shown.Add(module);
		module.OnShow();
		return true;
	}

	public bool ShowUIModule(int id, params object[] userDatas)
	{
		Type type;
		if (moduleIds.TryGetValue(id, out type))
			return ShowUIModule(type, userDatas);
		GameCore.Logger.LogError("UIManager: no module has id " + id);
		return false;
	}

	public void HideUIModule(Type type)
	{
		UIModule module = GetUIModule(type);
		if (module != null && module.gameObject.activeSelf)
		{
			bool covering = shown.Count > 0 && shown[shown.Count - 1] == module;
			module.OnHide();
			module.gameObject.SetActive(false);
			shown.Remove(module);
			if (covering && shown.Count > 0)
				shown[shown.Count - 1].ResumeSceneBehaviour();
		}
	}

	public void HideUIModule(int id)
	{
		Type type;
		if (moduleIds.TryGetValue(id, out type))
			HideUIModule(type);
	}

	public bool IsUIModuleShown(Type type)
	{
		UIModule module = GetUIModule(type);
		return module != null && module.gameObject.activeSelf;
	}

	public bool IsUIModuleShown(int id)
	{
		Type type;
		return moduleIds.TryGetValue(id, out type) && IsUIModuleShown(type);
	}

	// Refreshes a shown module in place.
	public void UpdateTips(Type type)
	{
		if (IsUIModuleShown(type))
			GetUIModule(type).OnShow();
	}

	/// <summary>
	/// The module of that type, loaded (but not shown) if it was not yet.
	/// </summary>
	public T GetUIModule<T>() where T : UIModule
	{
		return (T)Load(typeof(T));
	}

	public UIModule GetUIModule(Type type)
	{
		for (int i = 0; i < transform.childCount; i++)
		{
			UIModule module = transform.GetChild(i).GetComponent<UIModule>();
			if (module != null && module.GetType() == type)
			{
				return module;
			}
		}
		return null;
	}

	public void EnableInputSystem()
	{
		InputEnabled = true;
	}

	public void DisableInputSystem()
	{
		InputEnabled = false;
	}

	public GuideManager GetGuideManager()
	{
		return guideManager;
	}

	private UIModule Load(Type type)
	{
		UIModule module = GetUIModule(type);
		if (module == null)
		{
			GameObject go = new GameObject(type.Name);
			go.transform.parent = transform;
			module = (UIModule)go.AddComponent(type);
			module.IsLoaded = module.Initialize();
			module.OnLoad();
			go.SetActive(false);
		}
		return module;
	}
}

/*
 * Drives the guild hub scene. It swaps building prefabs in and out to match the guild's building
 * levels, wires 3D building buttons to open guild panels, places the guild leader avatar at the
 * main building and rotates the scene camera from a drag scroller. Show, resume and the per-frame
 * update feed the camera rotation, and show and resume also re-sync the buildings. Hide and leave
 * turn off the main camera and the scene objects, while suspend turns off only the scene objects.
 * The leader avatar and the mission effect hang off transforms that the main and task buildings
 * provide, so those buildings must be built first.
 */
using UnityEngine;
using System.Collections.Generic;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;
using System;
using GameCore;
using Math = System.Math;
using Object = UnityEngine.Object;
using Protocols;

public class UIPnlGuildScene : UIModule 
{
    /// <summary>
    /// Cache for the camera root. The property fills it from GuildSceneData on first use and reuses
    /// it afterwards.
    /// </summary>
    private Transform cameraRootTransfrom;
    private Transform CameraRootTransfrom
    {
        get
        {
            if (cameraRootTransfrom == null)
            {
                cameraRootTransfrom = GuildSceneData.Instance.cameraRoot.transform;
            }
            return cameraRootTransfrom;
        }
    }

    /// <summary>
    /// The main, battle and task name buttons are re-parented onto each newly built building's
    /// nameGo. They are pulled back under this panel before the old building is destroyed. The shop
    /// and announcement buttons are parented only once, in Initialize.
    /// </summary>
    public AutoSpriteControlBase mainNameBtn;
    public AutoSpriteControlBase battleNameBtn;
    public AutoSpriteControlBase taskNameBtn;
    public AutoSpriteControlBase shopNameBtn;
    public AutoSpriteControlBase announcementNameBtn;
    /// <summary>
    /// Shown while the guild task panel has not been visited yet (see the end of UpdateBuilding).
    /// </summary>
    public AutoSpriteControlBase taskNameState;

    /// <summary>
    /// The current task building's leaderPos, used as the anchor for the free-refresh particle. It
    /// is null until a task building is built, and while it is null ShowMissionEffect and
    /// ClearMissionEffect do nothing.
    /// </summary>
    private Transform missionBuildingTran;
    /// <summary>
    /// The current main building's leaderPos, where the leader avatar is placed.
    /// CreateGuildBuilding(int) returns early while it is null.
    /// </summary>
    private Transform mainBuildingTran;
    /// <summary>
    /// The leader avatar object, toggled active by OnEnable and OnDisable.
    /// </summary>
    private GameObject playerAvatar;

    /// <summary>
    /// Each of these holds only the type and level last built for its slot, not the server object.
    /// UpdateBuilding rebuilds a slot only when the config resource for the new level differs from
    /// the one for this stored level.
    /// </summary>
    private GuildBuildingInfo currentMainBuildingInfo;
    private GuildBuildingInfo currentTaskBuildingInfo;
    private GuildBuildingInfo currentBattleBuildingInfo;

    public override bool Initialize()
    {
        if (!base.Initialize()) return false;

        GuildSceneData guildSceneData = GuildSceneData.Instance;
        // The announcement and shop buttons belong to fixed scene objects, so they are wired once
        // here. Building buttons are wired in CreateGuildBuilding because those objects are
        // replaced on every rebuild.
        ObjectUtility.SetParent(guildSceneData.announcementNameButton.gameObject, announcementNameBtn.gameObject);
        ObjectUtility.SetParent(guildSceneData.shopNameButton.gameObject, shopNameBtn.gameObject);


        AddButtons3DEvent(guildSceneData.announcementButtons, "On3DBtnClick", (int)UIManager.EUIID.DlgGuildAnnouncement);
        AddButtons3DEvent(guildSceneData.shopButtons, "On3DBtnClick", (int)UIManager.EUIID.PnlGuildShop);
        return true;
    }

    public override void SuspendSceneBehaviour()
    {
        // Suspension hides the scene objects but leaves the main camera as it is, unlike OnHide
        // and OnLeave.
        Platform.Instance.SetGuildScenceObjVisable(false);
        base.SuspendSceneBehaviour();
    }

    public override bool OnShow(_UILayer layer, params object[] param)
    {
        if (!base.OnShow(layer, param)) return false;

        // Re-syncs the camera rotation and buildings on every show. UpdateBuilding only rebuilds
        // slots whose resource changed.
        UpdateScroller();
        UpdateBuilding();
        CameraComponent.MainCamera.enabled = true;
        Platform.Instance.SetGuildScenceObjVisable(true);

        // Opens the announcement dialog when the inside announcement changed after the player last
        // viewed it. This check runs on show but not on resume.
        UpdateLastWatchAnnouncementTimeAndTips();

        return true;
    }

    public override void OnHide()
    {
        CameraComponent.MainCamera.enabled = false;
        Platform.Instance.SetGuildScenceObjVisable(false);
        base.OnHide();
    }

    public override void OnLeave()
    {
        CameraComponent.MainCamera.enabled = false;
        Platform.Instance.SetGuildScenceObjVisable(false);
        base.OnLeave();
    }

    public override void ResumeSceneBehaviour()
    {
        CameraComponent.MainCamera.enabled = true;
        Platform.Instance.SetGuildScenceObjVisable(true);
        UpdateScroller();
        UpdateBuilding();
        base.ResumeSceneBehaviour();
    }

    private void Update()
    {
        // Applies the scroller to the camera every frame. UpdateScroller returns at once while the
        // scroller is disabled.
        UpdateScroller();
    }

    private void OnEnable()
    {
        // Keeps the leader avatar's active state in step with this panel's enabled state.
        ShowOrHideBuildingButtons(true);
    }

    private void OnDisable()
    {
        ShowOrHideBuildingButtons(false);
    }

    private void UpdateLastWatchAnnouncementTimeAndTips()
    {
        // A change time later than the last view time opens the dialog. An equal time does not.
        if (SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo.LastInsideAnnouncementChangeTime > 
            SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.MiniInfo.LastViewInsideAnnouncementTime)
        {
            SysUIEnv.UIManager.ShowUIModule((int)UIManager.EUIID.DlgGuildAnnouncement);
        }
    }

    private void UpdateScroller()
    {
        UIScroller scroller = GuildSceneData.Instance.scroller;
        // A disabled scroller leaves the camera rotation untouched.
        if (!scroller.enabled)
        {
            return;
        }
        Vector3 localRotation = CameraRootTransfrom.eulerAngles;
        Vector2 scrollangles = scroller.m_curAngles;
        // Scroller y drives the camera's x angle and scroller x drives its z angle. The scrollbar
        // value is clamped to -0.5..1.5 before it is used as the blend factor, so 2.0 is passed as
        // 1.5 and -1.0 as -0.5.
        localRotation.x = AngleMath.Lerp(scrollangles.y, scroller.m_defaultAngles.y, Mathf.Clamp(scroller.m_scrollBarValue.y, -0.5f, 1.5f));
        localRotation.z = AngleMath.Lerp(scrollangles.x, scroller.m_defaultAngles.x, Mathf.Clamp(scroller.m_scrollBarValue.x, -0.5f, 1.5f));
        // The whole vector is assigned back because eulerAngles returns a copy. The y angle keeps
        // its current value.
        CameraRootTransfrom.eulerAngles = localRotation;
    }

    private void UpdateBuilding()
    {
        GuildInfo guildInfo = SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo;

        List<GuildBuildingInfo> list = guildInfo.BuildingInfos;
        // Each building type has one slot. A slot is rebuilt when it was never built, or when the
        // resource id for the new level differs from the stored level's. A level-up that keeps the
        // same model therefore does not rebuild.
        foreach (GuildBuildingInfo info in list)
        {
            if (info.BuildingType == (int)GameDefines.BuildingType.BATTLE)
            {
                if (currentBattleBuildingInfo == null ||
                    (currentBattleBuildingInfo != null && !GetResourceId(info).Equals(GetResourceId(currentBattleBuildingInfo))))
                {
                    // The name button is rescued and the old building destroyed before the new one
                    // is created.
                    UpdateBuildingNameButtonState(info.BuildingType);
                    CreateGuildBuilding(info);
                }
            }
            else if (info.BuildingType == (int)GameDefines.BuildingType.MAIN)
            {
                if (currentMainBuildingInfo == null ||
                    (currentMainBuildingInfo != null && !GetResourceId(info).Equals(GetResourceId(currentMainBuildingInfo))))
                {
                    UpdateBuildingNameButtonState(info.BuildingType);
                    CreateGuildBuilding(info);
                }
            }
            else if (info.BuildingType == (int)GameDefines.BuildingType.TASK)
            {
                    if (currentTaskBuildingInfo == null ||
                        (currentTaskBuildingInfo != null && !GetResourceId(info).Equals(GetResourceId(currentTaskBuildingInfo))))
                {
                    UpdateBuildingNameButtonState(info.BuildingType);
                    CreateGuildBuilding(info);
                }
            }
        }
        // The mission-effect check below runs after the loop, so it attaches to the task building
        // just built. For example, 3 refreshes granted and 1 taken leaves 2 and shows the effect,
        // while 3 and 3 clears it.
        SetTaskNameVisible(!SysLocalDataBase.LocalDataBase.IsGuildTaskPanelNewVisited);
        //如果又可以领的免费刷新次数。用另外的特效表示下。
        if (guildInfo.RefreshTaskCount - SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.MiniInfo.TaskRefreshGotCount > 0)     
           ShowMissionEffect();
        else
           ClearMissionEffect();
    }

    /// <summary>
    /// Each button is set to call On3DBtnClick on this panel by method name. Data is the UI module
    /// id, which On3DBtnClick casts back to int, so it must be a boxed int.
    /// </summary>
    void AddButtons3DEvent(UIListButton3D[] btns, string method, object data)
    {
        foreach (UIListButton3D btn in btns)
        {
            btn.Data = data;
            btn.scriptWithMethodToInvoke = this;
            btn.methodToInvoke = method;
            btn.SetScroller(GuildSceneData.Instance.scroller);
        }
    }

    /// <summary>
    /// Builds the guild leader avatar from an avatar id. It returns early until a main building has
    /// set mainBuildingTran, so the main building must be created first.
    /// </summary>
    void CreateGuildBuilding(int buildingType)
    {
        if (mainBuildingTran == null)
        {
            return;
        }
        //and create model
        ObjectUtility.DestroyAllChildren(mainBuildingTran.gameObject);
        Avatar avatar = Avatar.Create(buildingType);
        ClientServerCommon.AvatarConfig.Avatar avatarConfig = ConfigDatabase.DefaultCfg.AvatarConfig.GetAvatarById(buildingType);
        if (avatarConfig == null)
        {
            // The id is logged in hex, so 255 appears as FF.
            GameCore.Logger.LogError(string.Format("Miss Avatar Setting : Id({0:X})", buildingType));
            return;
        }
        avatar.LoadAvatar(avatarConfig.avatarAssetId, false, false);


        Animation ani = avatar.AvatarObject.animation;
        // Looks up the idle state by name and plays it automatically, so the model must contain a
        // Guild_leader_Idle state.
        ani.clip = ani["Guild_leader_Idle"].clip;
        ani.playAutomatically = true;

        ObjectUtility.SetParent(mainBuildingTran.gameObject, avatar.gameObject);
        // Scales the avatar model itself fivefold after the wrapper object is parented under
        // leaderPos.
        avatar.AvatarObject.transform.localScale = 5f * Vector3.one;

        avatar.gameObject.AddComponent<GuildAvatarAction>();

        playerAvatar = avatar.gameObject;
    }

    /// <summary>
    /// Toggles only the leader avatar object, and calls SetActive only when its current state
    /// differs from the requested one.
    /// </summary>
    private void ShowOrHideBuildingButtons(bool show)
    {
        if (mainBuildingTran == null)
        {
            return;
        }
        
        if(playerAvatar != null)
        {
            if (playerAvatar.activeInHierarchy != show)
            {
                playerAvatar.SetActive(show);
            }
        }
    }

    public void ShowMissionEffect()
    {
        if (missionBuildingTran == null)
        {
            return;
        }
        // Clearing first keeps at most one effect under the task building.
        ClearMissionEffect();
        GameObject freeImage = ResourceManager.Instance.LoadAssetFromBundle<GameObject>(PathBuilder.Combine(new string[] { "objects/particle", "p_FuBenNew" }));
        ObjectUtility.SetParent(missionBuildingTran.gameObject, freeImage);
    }
    

    public void ClearMissionEffect()
    {
        // Destroys every child of the task building's leaderPos, not only the particle. The
        // child-count check skips the call when nothing is attached.
        if (missionBuildingTran == null || missionBuildingTran.childCount <= 0)
        {
            return;
        }
        ObjectUtility.DestroyAllChildren(missionBuildingTran.gameObject);
    }
    
    public void SetTaskNameVisible(bool newVisit)
    {
        taskNameState.SetVisible(newVisit);
    }
	
    /// <summary>
    /// Moves the name button for this type back under the panel, then destroys everything under
    /// that type's scene root. Without the reparent, the button sitting under the old building's
    /// nameGo would be destroyed with it.
    /// </summary>
    private void UpdateBuildingNameButtonState(int buildingType)
    {
		 if(buildingType == (int)GameDefines.BuildingType.BATTLE) {
            battleNameBtn.transform.parent = this.transform;
            ObjectUtility.DestroyAllChildren(GuildSceneData.Instance.battleRoot);
        } else if(buildingType == (int)GameDefines.BuildingType.MAIN) {
            mainNameBtn.transform.parent = this.transform;
            ObjectUtility.DestroyAllChildren(GuildSceneData.Instance.mainRoot);
        } else if(buildingType == (int)GameDefines.BuildingType.TASK) {
            taskNameBtn.transform.parent = this.transform;
            ObjectUtility.DestroyAllChildren(GuildSceneData.Instance.taskRoot);
        }
    }
       
    /// <summary>
    /// Loads the prefab named by the config resource id for the info's type and level and parents
    /// it under the matching scene root. It then moves the name button onto the prefab's nameGo and
    /// wires its buttons to the type's panel. If the prefab's kind does not match the type, it
    /// returns before recording the slot, so the next UpdateBuilding tries again.
    /// </summary>
    private void CreateGuildBuilding(GuildBuildingInfo info)
    {
        var buildingGo = ResourceManager.Instance.LoadAssetFromBundle<GameObject>(PathBuilder.Combine(new string[] { "objects/GuildBuilding", GetResourceId(info) }));
        var building = buildingGo.GetComponent<GuildBuildingData>();
        var guildSceneData = GuildSceneData.Instance;
        //add new
        if (info.BuildingType == (int)GameDefines.BuildingType.BATTLE)
        {
            if (building.type != GuildBuildingData.BuildingKind.BATTLE)
            {
                return;
            }
            ObjectUtility.SetParent(guildSceneData.battleRoot, buildingGo);            
            ObjectUtility.SetParent(building.nameGo, battleNameBtn.gameObject);
            AddButtons3DEvent(building.buildingButtons, "On3DBtnClick", (int)UIManager.EUIID.DlgGuildRectify);

            if (currentBattleBuildingInfo == null)
                currentBattleBuildingInfo = new GuildBuildingInfo();
            currentBattleBuildingInfo.BuildingLevel = info.BuildingLevel;
            currentBattleBuildingInfo.BuildingType = info.BuildingType;
        }
        else if (info.BuildingType == (int)GameDefines.BuildingType.MAIN)
        {
            if (building.type != GuildBuildingData.BuildingKind.MAIN)
            {
                return;
            }
            ObjectUtility.SetParent(guildSceneData.mainRoot, buildingGo);
            ObjectUtility.SetParent(building.nameGo, mainNameBtn.gameObject);
            AddButtons3DEvent(building.buildingButtons, "On3DBtnClick", (int)UIManager.EUIID.PnlGuildMainTab);

            // leaderPos must be set before the leader avatar is created, because
            // CreateGuildBuilding(int) returns early while it is null. The first entry of
            // GuildLeader.Datas is used as the avatar id.
            mainBuildingTran = building.leaderPos;
            CreateGuildBuilding(SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo.GuildLeader.Datas[0]);

            if (currentMainBuildingInfo == null)
                currentMainBuildingInfo = new GuildBuildingInfo();
            currentMainBuildingInfo.BuildingLevel = info.BuildingLevel;
            currentMainBuildingInfo.BuildingType = info.BuildingType;
        }
        else if (info.BuildingType == (int)GameDefines.BuildingType.TASK)
        {
            if (building.type != GuildBuildingData.BuildingKind.TASK)
            {
                return;
            }
            ObjectUtility.SetParent(guildSceneData.taskRoot, buildingGo);
            ObjectUtility.SetParent(building.nameGo, taskNameBtn.gameObject);
            AddButtons3DEvent(building.buildingButtons, "On3DBtnClick", (int)UIManager.EUIID.PnlGuildTaskMain);
            // The task building's leaderPos becomes the anchor for the free-refresh effect.
            missionBuildingTran = building.leaderPos;
            if (currentTaskBuildingInfo == null)
                currentTaskBuildingInfo = new GuildBuildingInfo();
            currentTaskBuildingInfo.BuildingLevel = info.BuildingLevel;
            currentTaskBuildingInfo.BuildingType = info.BuildingType;
        }
    }

    /// <summary>
    /// Looks up the building config by type, then its level entry by level, and returns guildRes.
    /// That value is both the bundle asset name and the key compared to decide rebuilds.
    /// </summary>
    private string GetResourceId(GuildBuildingInfo info)
    {
        var buildingConfig = ConfigDatabase.DefaultCfg.GuildConfig.guildBuildingConfig.GetGuildBuildingByType(info.BuildingType);
        var buildingLevelConfig = buildingConfig.GetGuildBuildingLevelByLevel(info.BuildingLevel);
        return buildingLevelConfig.guildRes;
    }

    void On3DBtnClick(UIButton3D btn)
    {
        // Data holds the UI module id set by AddButtons3DEvent.
        SysUIEnv.UIManager.ShowUIModule((int)btn.Data);
    }

}

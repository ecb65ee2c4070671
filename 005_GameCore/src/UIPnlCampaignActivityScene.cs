/*
 * Runs the activity-campaign map screen, linking each configured activity zone to its scene
 * object, name label and open-time label by a shared list index. Initialize parents the labels and
 * wires click handlers, and each Update then recomputes whether every zone is open, shows or hides
 * its open-time label, and refreshes its scene state. A click, or a zone passed to OnShow, goes
 * through _UpdateView, which opens the zone panel or shows a tip. CheckIsOpen fills the shared
 * timeCells list through _InitActivityTimeCell before testing it, so that list only holds the
 * cells of the last activity checked.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ClientServerCommon;
using GameLogic;
using GameCore;

public class UIPnlCampaignActivityScene : UIModule
{
    /// <summary>
    /// Read by the same index as activityCampaignInfos and activityZones, so each list needs at
    /// least as many entries as there are scene infos.
    /// </summary>
    public List<AutoSpriteControlBase> activityCampaignNames;
    public List<AutoSpriteControlBase> activityCampaignOpenTime;

    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }

        // Index i ties scene info i, activity zone i and label i together, so all of these
        // collections must be in the same order.
        for (int i = 0; i < CampaignActivitySceneData.Singleton.activityCampaignInfos.Count; ++i)
        {
            CampaignActivitySceneData.Singleton.activityCampaignInfos[i].AddClickHandler(this, "OnClickZone", ClientServerCommon.ConfigDatabase.DefaultCfg.CampaignConfig.activityZones[i]);
            ObjectUtility.SetParent(CampaignActivitySceneData.Singleton.activityCampaignInfos[i].campaignNameRoot, activityCampaignNames[i].gameObject);
            ObjectUtility.SetParent(CampaignActivitySceneData.Singleton.activityCampaignInfos[i].activityOpenTimeBtn, activityCampaignOpenTime[i].gameObject);

            // Layer 0 moves the reparented labels off whatever layer they came in on, so they
            // render with the scene objects they now follow.
            activityCampaignNames[i].gameObject.layer = 0;
            activityCampaignOpenTime[i].gameObject.layer = 0;
            activityCampaignOpenTime[i].spriteText.gameObject.layer = 0;

            // Open-time labels start hidden; Update shows one only for a zone it finds closed.
            activityCampaignOpenTime[i].Hide(true);
        }

        return true;
    }

    public override bool OnShow(_UILayer lastBaseLayer, params object[] param)
    {
        if (!base.OnShow(lastBaseLayer, param))
        {
            return false;
        }
        GameLogicCamera.EventCamera.enabled = true;
        // When a ZoneEnterArgs arrives as the first parameter, that zone's view is handled at
        // once, as if its object had been clicked.
        if (null != param && param.Length > 0)
        {
            UIPnlCampaignScene.ZoneEnterArgs campaignParam = param[0] as UIPnlCampaignScene.ZoneEnterArgs;
            _UpdateView(ClientServerCommon.ConfigDatabase.DefaultCfg.CampaignConfig.GetActivityZoneById(campaignParam.activityZoneId));
        }
        return true;
    }
    public override void OnHide()
    {
        // The event camera is turned off before the base hide runs, mirroring OnShow, which turns
        // it on after the base show succeeds.
        GameLogicCamera.EventCamera.enabled = false;
        base.OnHide();
    }

    public override void SuspendSceneBehaviour()
    {
        base.SuspendSceneBehaviour();
        GameLogicCamera.EventCamera.enabled = false;
    }

    public override void ResumeSceneBehaviour()
    {
        GameLogicCamera.EventCamera.enabled = true;
        base.ResumeSceneBehaviour();
    }

    /// <summary>
    /// Runs every frame, so open or closed state follows server time without a refresh.
    /// </summary>
    void Update()
    {
        for (int i = 0; i < activityCampaignNames.Count; ++i)
        {
            var activity = ClientServerCommon.ConfigDatabase.DefaultCfg.CampaignConfig.activityZones[i];
            bool isClosed = !CheckIsOpen(activity);
            CampaignActivitySceneData.Singleton.SetCampaignState(CampaignActivitySceneData.Singleton.activityCampaignInfos[i], isClosed, true);
            if (isClosed)
            {
                // Shader and text are set only when the label goes from hidden to shown, not on
                // every frame the zone stays closed.
                if (activityCampaignOpenTime[i].IsHidden())
                {
                    activityCampaignOpenTime[i].Hide(false);
                    foreach (var mat in activityCampaignOpenTime[i].spriteText.GetComponent<Renderer>().materials)
                    {
                        mat.shader = Shader.Find("Ralrelin/Environment/Alpha-VertexColor-Unlit");
                    }
                    activityCampaignOpenTime[i].Text = LocalText.GetText(activity.activityZoneOpenTime);
                }
            }
            else
            {
                if (!activityCampaignOpenTime[i].IsHidden())
                {
                    activityCampaignOpenTime[i].Hide(true);
                }
            }
        }
    }

    void OnClickZone(UIButton3D btn)
    {
        ClientServerCommon.CampaignConfig.ActivityZone zone = btn.Data as ClientServerCommon.CampaignConfig.ActivityZone;
        _UpdateView(zone);
    }

    void _UpdateView(ClientServerCommon.CampaignConfig.ActivityZone actZone)
    {
        if (CheckIsOpen(actZone))
        {
            // A zone with either bound at zero, or with a minimum above its maximum, is entered
            // with no level check.
            if (actZone.minEnterLevel == 0 || actZone.maxEnterLevel == 0 || actZone.minEnterLevel > actZone.maxEnterLevel || actZone.maxEnterLevel < actZone.minEnterLevel)
            {
                SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlCampaignSceneMid), new UIPnlCampaignScene.ZoneEnterArgs(actZone.id, 0f));
            }
            else if (SysLocalDataBase.LocalDataBase.LocalPlayer.LevelAttrib.Level >= actZone.minEnterLevel && SysLocalDataBase.LocalDataBase.LocalPlayer.LevelAttrib.Level <= actZone.maxEnterLevel)
            {
                SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlCampaignSceneMid), new UIPnlCampaignScene.ZoneEnterArgs(actZone.id, 0f));
            }
            else
            {
                SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow),
                    LocalText.GetText("UICampaign_ActivityCampaign_EnterLevel", actZone.minEnterLevel, actZone.maxEnterLevel));
            }
        }
        else
        {
            SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow),
                LocalText.GetText("UICampaign_Close"));
        }
    }

    bool CheckIsOpen(ClientServerCommon.CampaignConfig.ActivityZone actZone)
    {
        // An activity counts as open only if it is in the operation activity list and at least one
        // of its time cells for today covers the current server time.
        for (int i=0;i< ActivityManager.Instance.operetionActivities.Count;++i)
        {
            if (ActivityManager.Instance.operetionActivities[i] == actZone.activityId)
            {
                // Overwrites the shared timeCells list, which the loop below reads straight after.
                _InitActivityTimeCell(actZone.activityId);
                for (int j = 0; j < timeCells.Count; ++j)
                {
                    if (TimeSource.CheckIsValible(SysLocalDataBase.LocalDataBase.ServerTime.Now,
                        timeCells[j].startDateTime,
                        timeCells[j].endDateTime,
                        ClientServerCommon.ConfigDatabase.DefaultCfg.ActivityConfig.GetActivityById(actZone.activityId).resetType) == true)
                    {
                        return true;                        
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Turns the server date into a zero-based day index for the activity's duration type. On a
    /// Wednesday, DayOfWeek is 3, so Week gives 2; Sunday's 0 becomes 6, so the week runs from
    /// Monday at 0 to Sunday at 6. Year gives DayOfYear minus 1 and Month gives Day minus 1, so the
    /// 1st maps to 0.
    /// </summary>
    void _InitActivityTimeCell(int activityId)
    {
        timeCells.Clear();
        int dayId = -1;
        switch (ClientServerCommon.ConfigDatabase.DefaultCfg.ActivityConfig.GetActivityById(activityId).timeDurationType)
        {
            case (int)ActivityDefine.TimeDurationType.Year:
                dayId = SysLocalDataBase.LocalDataBase.ServerTime.Now.DayOfYear - 1;
                break;
            case (int)ActivityDefine.TimeDurationType.Month:
                dayId = SysLocalDataBase.LocalDataBase.ServerTime.Now.Day - 1;
                break;
            case (int)ActivityDefine.TimeDurationType.Week:
                var week = (int)SysLocalDataBase.LocalDataBase.ServerTime.Now.DayOfWeek;
                dayId = week == 0 ? 6 : week - 1;
                break;
            // Any other duration type leaves dayId at -1 and looks up the -1 day entry directly.
            default:
                break;
        }
        
        var day = ClientServerCommon.ConfigDatabase.DefaultCfg.ActivityConfig.GetActivityById(activityId).GetDayById(dayId);
        // When no entry exists for today's index, the -1 entry is tried instead. If that is also
        // missing, timeCells stays empty and the activity counts as closed.
        if (day == null)
        {
            dayId = -1;
            day = ClientServerCommon.ConfigDatabase.DefaultCfg.ActivityConfig.GetActivityById(activityId).GetDayById(dayId);
        }
        if (day != null)
        {
            for (int i = 0; i < day.timeCells.Count; ++i)
            {
                timeCells.Add(day.timeCells[i]);
            }
        }
    }

    List<ClientServerCommon.ActivityConfig.TimeCell> timeCells = new List<ClientServerCommon.ActivityConfig.TimeCell>();
}

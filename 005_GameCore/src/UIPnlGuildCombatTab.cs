/*
 * Drives the guild combat tab: it labels the attack and defend buttons by combat stage, shows the
 * attack count and invincible-time text, and plays a looping map animation while the local guild
 * is in combat. OnShow sets the button text, fills the counters, starts the animation and
 * schedules the next reset from LastCombatCountResetTime. Update zeroes the locally cached combat
 * count when that time arrives and schedules the next reset a day later. The button handlers open
 * other modules by id or type depending on the current stage.
 */
using UnityEngine;
using WeldaNix;
using ClientServerCommon.GuildCombat;
using System;
using ClientServerCommon;
using WeldaNix.ClientClass;
using GameCore;

public class UIPnlGuildCombatTab : UIModule
{
    /// <summary>
    /// Seconds between OnShow activating the map and the lock animation starting.
    /// </summary>
    public float ANIMATION_DELAY = 0.5f;
    public GameObject mapAnimation;

    public UIElemAssetIcon attackIcon;
    public UIElemAssetIcon defendIcon;
    public UIElemAssetIcon invinceIcon;

    public UIButton attackBtn;
    public UIButton defendBtn;
    public UIButton invinceBtn;

    public SpriteText attackCountTxt;  // 进攻数量
    public SpriteText invinceTimeTxt;  // 进入无敌保护的时间

    // 每日进攻次数刷新的时间
    private DateTime nextUpdateTime;

    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }

        // The three icons are set once from the guild battle config at initialization, not on each
        // show.
        attackIcon.SetData(ClientServerCommon.ConfigDatabase.DefaultCfg.GuildConfig.guildBattleConfig.attackIconId);
        defendIcon.SetData(ClientServerCommon.ConfigDatabase.DefaultCfg.GuildConfig.guildBattleConfig.defendIconId);
        invinceIcon.SetData(ClientServerCommon.ConfigDatabase.DefaultCfg.GuildConfig.guildBattleConfig.invinceIconId);

        return true;
    }

    public override bool OnShow(_UILayer data, params System.Object[] paramList)
    {
        if (base.OnShow(data, paramList) == false)
            return false;

        // The attack button reads as attack in stage 10 when the guild is in combat, or in stage 9
        // when it is not. Otherwise it reads as view.
        if ((SysLocalDataBase.LocalDataBase.IsSelfInGuildCombat && SysLocalDataBase.LocalDataBase.IsGuildCombatStage(10, false))
            || (!SysLocalDataBase.LocalDataBase.IsSelfInGuildCombat && SysLocalDataBase.LocalDataBase.IsGuildCombatStage(9, false)))
        {
            attackBtn.Text = LocalText.GetText("UIPnlGuildCombatTab_Btn_Attack");
        }
        else
        {
            attackBtn.Text = LocalText.GetText("UIPnlGuildCombatTab_Btn_View");
        }

        if (SysLocalDataBase.LocalDataBase.IsGuildCombatStage(11, false))
        {
            defendBtn.Text = LocalText.GetText("UIPnlGuildCombatTab_Btn_Setting");
        }
        else
        {
            defendBtn.Text = LocalText.GetText("UIPnlGuildCombatTab_Btn_View");
        }

        ShowAttackData();

        // 是否正处于战斗状态
        mapAnimation.SetActive(SysLocalDataBase.LocalDataBase.IsSelfInGuildCombat);
        // The animation starts only when the map object is active, that is while the local guild
        // is in combat.
        if (mapAnimation.activeSelf) StartImmorbalAnimation(true);
        
        //设置每日刷新进攻次数的记时器
        DateTime lastFreshTime = SysLocalDataBase.LocalDataBase.ServerTime.ToDateTime(SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo.GuildCombatData.LastCombatCountResetTime);
        // The first reset time is derived from the last server-side reset. Later reset times are
        // set by Update.
        nextUpdateTime = TimeSource.ComputeNextTime(lastFreshTime, lastFreshTime, 4);
        return true;
    }

    void Update()
    {
        if (Visible == false || SysLocalDataBase.LocalDataBase.ServerTime.Now < nextUpdateTime)
            return;

        // The reset changes only the locally cached data. ShowAttackData then displays the zeroed
        // count.
        SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo.GuildCombatData.CombatCount = 0;
        SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo.GuildCombatData.LastCombatCountResetTime = SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds;
        ShowAttackData();
        // The next reset is one day after the moment Update ran.
        nextUpdateTime = SysLocalDataBase.LocalDataBase.ServerTime.Now.AddDays(1);
    }

    private void ShowAttackData()
    {
        int maxAttackCount = ClientServerCommon.ConfigDatabase.DefaultCfg.GuildConfig.guildLevelConfig.GetGuildLevelByLevel(SysLocalDataBase.LocalDataBase.LocalGuildLevel).maxRobCount;

        // The shown count is clamped to the level's maxRobCount. With a count of 7 and a max of 5,
        // the text gets 5 and 5.
        attackCountTxt.Text = LocalText.GetText("UIPnlGuildCombatTab_AttackCount", Mathf.Min(
            SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo.GuildCombatData.CombatCount, 
            maxAttackCount), maxAttackCount);
        invinceTimeTxt.Text = SysLocalDataBase.LocalDataBase.InvincibleDuringTimeDescription;
    }

    public void ShowAlreadyAttackingTip()
    {
        if (SysLocalDataBase.LocalDataBase.IsSelfInGuildCombat)
        {
            LocalText.ShowMessageBox(
                    LocalText.GetText("UIPnlGuildCombatAttackList_DlgTitle"),
                    LocalText.GetText("UIPnlGuildCombatAttackList_AlreadyAttacking"),
                    true,
                    null,
                    ShouDefendDetail);
        }
    }

    #region 按钮响应

    private void OnAttackClick(UIButton btn)
    {
        // In combat, the button opens module 560 only in stage 10 and otherwise does nothing.
        // Outside combat it always opens module 553.
        if (SysLocalDataBase.LocalDataBase.IsSelfInGuildCombat)
        {
            if (SysLocalDataBase.LocalDataBase.IsGuildCombatStage(10, false))
                SysUIEnv.UIManager.ShowUIModule(560);
        }
        else
        {
            SysUIEnv.UIManager.ShowUIModule(553);
        }
    }

    private void OnSetTimeClick(UIButton btn)
    {
        // Time setting opens only when stage 8 passes the check.
        if (SysLocalDataBase.LocalDataBase.IsGuildCombatStage(8, true) == false)
            return;

        SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgGuildSetTime));
    }

    private void OnSetDefenderClick(UIButton btn)
    {
        SysUIEnv.UIManager.ShowUIModule(555);
    }

    #endregion

    // 将开始计算
    private long GetCalculateTime(long endTime)
    {
        return endTime - ClientServerCommon.ConfigDatabase.DefaultCfg.GuildConfig.guildBattleConfig.invincibleTime;
    }

    // 开始或播放地图动画
    private void StartImmorbalAnimation(bool startComing)
    {
        if (startComing)
        {
            // Invoke calls StartLockAnimation by name after ANIMATION_DELAY seconds, so that
            // method's name must stay unchanged.
            Invoke("StartLockAnimation", ANIMATION_DELAY); 
        }
        else
        {
            // 获取动画
            Animation mapAnimationNode = mapAnimation.gameObject.GetComponent<Animation>();
            mapAnimationNode.GetClip("xunhuan").wrapMode = WrapMode.Once;
            mapAnimationNode.PlayQueued("xunhuan", QueueMode.CompleteOthers, PlayMode.StopAll);
        }

    }

    private void StartLockAnimation()
    {
        // 获取动画
        Animation mapAnimationNode = mapAnimation.gameObject.GetComponent<Animation>();
        // The clip "start" plays once and the queued "xunhuan" clip then loops. CompleteOthers
        // makes each queued clip wait for the clips before it.
        mapAnimationNode.GetClip("start").wrapMode = WrapMode.Once;
        mapAnimationNode.GetClip("xunhuan").wrapMode = WrapMode.Loop;
        
        mapAnimationNode.PlayQueued("start", QueueMode.CompleteOthers, PlayMode.StopAll);
        mapAnimationNode.PlayQueued("xunhuan", QueueMode.CompleteOthers, PlayMode.StopAll);
    }

    private static bool ShouDefendDetail(System.Object button)
    {
        if (SysLocalDataBase.LocalDataBase.IsSelfInGuildCombat)
        {
            SysUIEnv.UIManager.ShowUIModule(560);
        }
        else
        {
            SysUIEnv.UIManager.ShowUIModule(547);
        }
        return true;
    }
}

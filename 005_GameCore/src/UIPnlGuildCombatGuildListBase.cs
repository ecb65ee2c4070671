/*
 * Shared base for guild-combat panels that list guilds: it builds the list, shows dialogs about
 * guild combat state, and routes attack clicks to confirmation dialogs chosen from the player's
 * combat state. OnShow calls InitializeList and then InitializeButtons. Rows are built by the
 * subclass's FillGuildItems when ShowGuildList is called, one frame later through the FillList
 * coroutine. An attack click takes its confirm handler from CanSelfRaise, or otherwise from the
 * next-battle cost state computed from the guild's combat count and level. isSelfRaising is set
 * from outside through IsSelfRaising, silences the already-attacking tip, and is cleared on hide.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using WeldaNix;
using ClientServerCommon;
using ClientCommon;
using ClientServerCommon.GuildCombat;
using WeldaNix.ClientClass;
using GameCore;

public abstract partial class UIPnlGuildCombatGuildListBase : UIModule
{
    // 敌对公会列表
    public UIScrollList guildList;
    public GameObjectPool guildPool;
    public SpriteText emptyTip;


    // 控制的公会正发起或回击攻击
    protected bool isSelfRaising;

    /// <summary>
    /// Subclasses prepare the list before InitializeButtons requests its guilds from the server.
    /// </summary>
    protected abstract void InitializeList();

    protected abstract void InitializeButtons();

    /// <summary>
    /// Implementations insert one row per record. This is called from FillList after the one-frame
    /// delay.
    /// </summary>
    protected abstract void FillGuildItems(List<GuildRecord> guilds);

    /// <summary>
    /// Returns whether a row for the record's guild exists, and implementations may rebind that
    /// row. ShowEnemyUnderAttackTip shows its dialog only when this returns true.
    /// </summary>
    protected abstract bool TryUpdateAttackingGuild(GuildRecord record);

    /// <summary>
    /// True while the local player is in the estimate status for the stored estimate time.
    /// OnAttackClick then uses the estimate confirm handler and never consults the cost state.
    /// </summary>
    protected bool CanSelfRaise
    {
        get { return LocalText.IsSelfInGuildCombatEstimateStatus(SysLocalDataBase.LocalDataBase.GuildCombatEstimateTime); }
    }

    /// <summary>
    /// Write-only. Callers set it to mark the current attack as the controlled guild's own, so
    /// ShowAlreadyAttackingTip stays silent.
    /// </summary>
    public bool IsSelfRaising
    {
        set { isSelfRaising = value; }
    }

    public override bool OnShow(_UILayer data, params System.Object[] paramList)
    {
        if (base.OnShow(data, paramList) == false)
            return false;

        // 初始化相关界面
        InitializeList();

        // InitializeButtons runs after InitializeList, as the InitializeList contract requires.
        InitializeButtons();

        return true;
    }

    public override void OnHide()
    {
        base.OnHide();
        guildList.ClearList(false);
        isSelfRaising = false;
    }

    public void ShowGuildList(List<GuildRecord> guilds)
    {
        // The list is cleared immediately. A still-pending fill is stopped so rows from an older
        // call are not added on top.
        guildList.ClearList(false);
        StopCoroutine("FillList");
        StartCoroutine("FillList", guilds);
    }

    //实现一般列表填充
    protected IEnumerator FillList(List<GuildRecord> guildRecords)
    {
        yield return null;
        FillGuildItems(guildRecords);
    }

    // 将抢夺资源的消息打印
    public void ShowRaiseSuccessDialog(GuildRecord record, List<GuildDefendPositionInfo> positions)
    {
        // 显示胜利的系统消息
        LocalText.ShowMessageBox(
            LocalText.GetText("UIPnlGuildCombatAttackList_DlgTitle"),
            LocalText.GetText("UIPnlGuildCombatAttackList_RobRaiseSuccess", record.GuildName),
            true,
            record,
            data => OnRaiseSuccessConfirm(record, positions));
    }

    public void ShowAlreadyAttackingTip()
    {
        // The tip appears only while the local player's guild is in combat.
        if (SysLocalDataBase.LocalDataBase.IsSelfInGuildCombat)
        {
            //如果不是本方发起的攻击，弹出这个对话框
            if (isSelfRaising)
                return;

            // Confirming the box runs ShouDefendDetail, which opens one of two modules depending
            // on combat state.
            LocalText.ShowMessageBox(
                LocalText.GetText("UIPnlGuildCombatAttackList_DlgTitle"),
                LocalText.GetText("UIPnlGuildCombatAttackList_AlreadyAttacking"),
                true,
                null,
                ShouDefendDetail);
        }
    }

    public void ShowEnemyUnderAttackTip(GuildRecord record)
    {
        // 是否有这个公会的信息
        bool exist = TryUpdateAttackingGuild(record);

        // 弹出该消息
        if (exist)
        {
            // Only guilds that already have a row get this dialog. Others are ignored with no
            // message.
            LocalText.ShowMessageBox(
                LocalText.GetText("UIPnlGuildCombatAttackList_DlgTitle"),
                LocalText.GetText("UIPnlGuildCombatAttackList_EnemyUnderAttack", record.GuildName),
                true,
                null,
                null);
        }
    }

    #region 按钮响应

    //列表中的UIListItem按钮响应回调函数
    protected void OnAttackClick(UIButton btn)
    {
        // Attacks are refused unless stage 9 passes the check. The true argument is passed through
        // to IsGuildCombatStage as given.
        if (SysLocalDataBase.LocalDataBase.IsGuildCombatStage(9, true) == false)
        {
            return;
        }

        ClickCallbackInfo.ButtonDelegate @delegate = null;
        if (CanSelfRaise)
        {
            @delegate = data => OnEstimateAttackConfirm(btn);
        }
        else
        {
            // The cost state depends on the guild's combat count and the local guild level. FREE
            // and COST bind their confirm handlers, while MAX shows a tip flow and leaves the
            // delegate null.
            switch (ClientServerCommon.ConfigDatabase.DefaultCfg.GuildConfig.GetNextBattleCostStat(SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo.GuildCombatData.CombatCount, SysLocalDataBase.LocalDataBase.LocalGuildLevel))
            {
                case GuildConfig.GuildBattleCostStat.FREE:
                    @delegate = data => OnFreeAttackConfirm(btn);
                    break;
                case GuildConfig.GuildBattleCostStat.COST:
                    @delegate = data => OnCostAttackConfirm(btn);
                    break;
                case GuildConfig.GuildBattleCostStat.MAX:
                    SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), LocalText.GetText("UIPnlGuildCombatAttackList_Max"));
                    break;
            }
        }

        // The confirm box opens in every case that passes the stage check, with the clicked button
        // as its parameter. Its text requires btn.Data to be a GuildRecord.
        LocalText.ShowMessageBox(
                LocalText.GetText("UIPnlGuildCombatAttackList_DlgTitle"),
                LocalText.GetText("UIPnlGuildCombatAttackList_ConfirmAttack", (btn.Data as GuildRecord).GuildName),
                false,
                true,
                btn,
                @delegate,
                null,
                null
            );
    }

    // 如果免费次数不足的消息
    protected void ShowBattleCostDialog(int index)
    {
        ClickCallbackInfo.ButtonDelegate @delegate = null;
        // Uses the same cost-state choice as OnAttackClick but is keyed by a list index. An
        // unexpected state is logged and leaves the delegate null.
        switch (ClientServerCommon.ConfigDatabase.DefaultCfg.GuildConfig.GetNextBattleCostStat(SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo.GuildCombatData.CombatCount, SysLocalDataBase.LocalDataBase.LocalGuildLevel))
        {
            case GuildConfig.GuildBattleCostStat.FREE:
                @delegate = data => OnFreeAttackConfirm(index);
                break;
            case GuildConfig.GuildBattleCostStat.COST:
                @delegate = data => OnCostAttackConfirm(index);
                break;
            case GuildConfig.GuildBattleCostStat.MAX:
                SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), LocalText.GetText("UIPnlGuildCombatAttackList_Max"));
                break;
            default:
                GameCore.Logger.LogError("unexpected battle cost stat");
                break;
        }

        // The protect-time message carries the index as its parameter, so the chosen handler acts
        // on that list entry.
        LocalText.ShowMessageBox(
                LocalText.GetText("UIPnlGuildCombatAttackList_DlgTitle"),
                LocalText.GetText("UIPnlGuildCombatAttackList_InProtectTime"),
                false,
                true,
                index,
                @delegate,
                null,
                null
            );
    }

    protected void ShowExceedCostDialog(int index)
    {
        // Only valid in the COST state. Any other state logs an error and shows nothing.
        if (ClientServerCommon.ConfigDatabase.DefaultCfg.GuildConfig.GetNextBattleCostStat(SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo.GuildCombatData.CombatCount, SysLocalDataBase.LocalDataBase.LocalGuildLevel) != GuildConfig.GuildBattleCostStat.COST)
        {
            GameCore.Logger.LogError("ShowFreeCountNotEnoughWarn called unexpectedly: ShowFreeCountNotEnoughWarn");
            return;
        }

        // The cost is read for the same combat count and guild level as the check above, so its id
        // and count describe the next paid battle.
        Cost cost = ClientServerCommon.ConfigDatabase.DefaultCfg.GuildConfig.GetNextBattleCost(SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo.GuildCombatData.CombatCount, SysLocalDataBase.LocalDataBase.LocalGuildLevel);

        UIDlgRewardMessage.PdeStruct pde = new UIDlgRewardMessage.PdeStruct();
        ClickCallbackInfo btnAttack = new ClickCallbackInfo();

        // The dialog's single OK button sends the paid attack for the given index.
        btnAttack.onClick = data => SendExceedCostAttack(index);
        btnAttack.param = index;
        btnAttack.buttonText = LocalText.GetText("UICtrl_Btn_OK");

        pde.InitEx(LocalText.GetText("UIPnlGuildCombatAttackList_DlgTitle"),
            LocalText.GetText("UIPnlGuildCombatAttackList_ExceedCostMsg"),
            LocalText.GetText("UIPnlGuildCombatAttackList_ExceedCostTitle"), cost.id,
            LocalText.GetText("UIPnlGuildCombatAttackList_ExceedCostTail", cost.count),
            new ClickCallbackInfo[] { btnAttack });

        SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgRewardMessage), pde);
    }

    //查看公会信息
    protected void OnViewGuildClick(UIButton btn)
    {
        // The button's Data is passed unchanged to the guild info tip.
        SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgGuildInfoTips), btn.Data);
    }

    #endregion

    /// <summary>
    /// Returns true after opening module 560 when the local guild is in combat, and module 547
    /// otherwise.
    /// </summary>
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

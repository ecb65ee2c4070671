/*
 * Shows an enemy guild's defence positions as a scrollable list with a combat countdown, and sends
 * an attack request when a position's button is clicked. Data arrives either through the OnShow
 * parameters or later through SetDefendData, and both routes go through ApplyDefendData, which
 * stores the guild and positions and starts the FillList coroutine. Position updates that arrive
 * before FillList finishes are queued in waitingList and replayed at its end. After that,
 * listFilled lets AddDefendPosition apply updates directly. OnHide stops the fill and resets the
 * queue and the flag, so the next showing starts over.
 */
using System;
using UnityEngine;
using WeldaNix;
using System.Collections;
using System.Collections.Generic;
using ClientServerCommon;
using ClientServerCommon.GuildCombat;
using WeldaNix.ClientClass;
using GameCore;

public class UIPnlGuildCombatDefendList : UIModule
{

    public SpriteText enemyNameLabel;
    public SpriteText coundDownLabel;

    public GameObjectPool itemPool;
    public UIScrollList itemList;

    //每秒更新一次倒计时
    private DateTime nextUpdateTime;
    // 敌对公会的信息
    private GuildRecord enemyRecord;
    // 敌对公会的防守站位信息
    private List<GuildDefendPositionInfo> positions;
    // 防守名单是否已经被用数据填充完成
    private bool listFilled;
    // 有关防守部署更新的消息在防守列表填充前已收到，故缓存起来，待防守列表填充后再处理
    private List<GuildDefendPositionInfo> waitingList = new List<GuildDefendPositionInfo>();

    public override bool OnShow(_UILayer data, params object[] paramList)
    {

        if (base.OnShow(data, paramList) == false)
            return false;

        //获取工会数据
        if (paramList == null || paramList.Length <= 0)
        {
            // With no parameters the panel only sends a request and stays empty until
            // ApplyDefendData is called.
            Message_GuildBattleToFightListRequest guildBattleToFightListRequest = new Message_GuildBattleToFightListRequest();
            GameContext.RequestSender.Send(guildBattleToFightListRequest);
        }
        else
        {
            // Parameters are positional: index 0 is the enemy GuildRecord and index 1 is its
            // position list. The as casts give null for any other type.
            GuildRecord guildEnemy = paramList[0] as GuildRecord;
            List<GuildDefendPositionInfo> defendPositions = paramList[1] as List<GuildDefendPositionInfo>;
            ApplyDefendData(guildEnemy, defendPositions);
        }

        return true;
    }

    public override void OnHide()
    {
        base.OnHide();
        // Stopping the fill first keeps a pending coroutine from inserting items after the list is
        // cleared.
        StopCoroutine("FillList");
        itemList.ClearList(false);
        waitingList.Clear();
        // Resetting the flag makes updates during the next showing queue up until that showing's
        // fill completes.
        listFilled = false;
    }

    void Update()
    {
        // Throttles RefreshCountDown to once per second of server time. ApplyDefendData sets
        // nextUpdateTime to now, so the next frame refreshes at once.
        if (Visible == false || SysLocalDataBase.LocalDataBase.ServerTime.Now < nextUpdateTime)
            return;

        RefreshCountDown();

        // 每秒刷新一次倒计时
        nextUpdateTime = SysLocalDataBase.LocalDataBase.ServerTime.Now.AddSeconds(1);
    }

    ////////////////////////////////////////////////////////////////////////////////////

    // 下面这个函数用于填充显示收到的敌对公会防守列表信息
    public void SetDefendData(GuildRecord record, List<GuildDefendPositionInfo> positions)
    {
        ApplyDefendData(record, positions);
    }

    // 下面这个函数用于如何更新防守部署
    public void AddDefendPosition(GuildDefendPositionInfo defendInfo)
    {
        // Before the list is built there are no items to match, so the update is queued for
        // FillList to replay.
        if (!listFilled)
            waitingList.Add(defendInfo);
        else
            UpdateDefendPositionInfoImpl(defendInfo);
    }

    private void UpdateDefendPositionInfoImpl(GuildDefendPositionInfo defendInfo)
    {
        // Every item whose PosId matches is refreshed. If none matches, the update has no effect.
        for (int i = 0; i < itemList.Count; i++)
        {
            UIListItemContainer container = itemList.GetItem(i) as UIListItemContainer;
            UIElemGuildEnemyDefendPosItem item = container.Data as UIElemGuildEnemyDefendPosItem;
            if (item.PosId == defendInfo.PosId)
                item.Refresh(defendInfo);
        }
    }

    public void ApplyDefendData(GuildRecord record, List<GuildDefendPositionInfo> positions)
    {
        nextUpdateTime = SysLocalDataBase.LocalDataBase.ServerTime.Now;

        enemyRecord = record;
        this.positions = positions;
        RefreshCountDown();

        // 展示地方公会名称
        enemyNameLabel.Text = LocalText.GetText("UIPnlGuildCombatDefendList_EnemyName", enemyRecord.GuildName);

        // Restarting replaces any fill still pending from an earlier call, so only the latest
        // positions are inserted.
        StopCoroutine("FillList");
        StartCoroutine("FillList");
    }

    private IEnumerator FillList()
    {
        // The fill waits one frame before clearing and rebuilding the list.
        yield return null;

        itemList.ClearList(false);
        for (int i = 0; i < positions.Count; ++i)
        {
            UIListItemContainer container = itemPool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemGuildEnemyDefendPosItem item = container.gameObject.GetComponent<UIElemGuildEnemyDefendPosItem>();
            item.Bind(positions[i]);
            container.Data = item;
            itemList.InsertItem(container.gameObject);
        }

        // 发现防守名单接收更新消息先于该函数执行完毕，现在处理之前缓存的消息
        for (int i = 0; i < waitingList.Count; i++)
            UpdateDefendPositionInfoImpl(waitingList[i]);
        waitingList.Clear();
        listFilled = true;
    }

    private void RefreshCountDown()
    {
        // CombatEndTime and NowMilliseconds are both in milliseconds, and the difference becomes
        // whole seconds: 125000 ms gives 125 s, shown as 02:05. Minutes are not split into hours,
        // so 3700 s shows as 61:40. At or past the end the label is cleared.
        long seconds = SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo.GuildCombatData.CombatEndTime - SysLocalDataBase.LocalDataBase.ServerTime.NowMilliseconds;
        seconds /= 1000;
        coundDownLabel.Text = (seconds > 0) ?
            LocalText.GetText("UIPnlGuildCombatDefendList_CountDown", string.Format("{0:D2}:{1:D2}", seconds / 60, seconds % 60)) :
            string.Empty;
    }

    private void OnCloseClick(UIButton btn)
    {
        SysUIEnv.UIManager.ShowUIModule(547);
    }

    private void OnAttackClick(UIButton btn)
    {
        // The clicked button's Data must hold an int, which is sent together with the enemy guild
        // id stored by ApplyDefendData.
        Message_GuildBattleCombatRequest message = new Message_GuildBattleCombatRequest((int)btn.Data, enemyRecord.GuildId);
        GameContext.RequestSender.Send(message);
    }
}

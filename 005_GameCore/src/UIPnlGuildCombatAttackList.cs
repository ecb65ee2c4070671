/*
 * Attack list for guild combat, built on a shared base panel. It requests the attack list on setup
 * and when the change button is pressed. It fills guildList with one bound row per record, and
 * rebinds an existing row when an updated record arrives. The tab module switches between two
 * combat windows using the ids stored on its buttons, and disables the tab of the window being
 * shown.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using WeldaNix.ClientClass;
using GameCore;


public partial class UIPnlGuildCombatAttackList : UIPnlGuildCombatGuildListBase
{
    protected override void InitializeButtons()
    {
        GameContext.RequestSender.Send(new AttackListRequest(0));
    }

    protected override void FillGuildItems(List<GuildRecord> guildrecords)
    {
        int idx = 0;
        while (idx < guildrecords.Count)
        {
            UIListItemContainer item        = guildPool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemGuildBattleAttackListItem itemUi  = item.gameObject.GetComponent<UIElemGuildBattleAttackListItem>();
            itemUi.Bind(guildrecords[idx]);
            item.Data                 = itemUi;
            guildList.InsertItem(item);

            idx++;
        }

        // The tip is judged from the list's total count after inserting, so rows already in the
        // list also count.
        emptyTip.Text   = (guildList.Count <= 0) ?
                    LocalText.GetText("UIPnlGuildCombatAttackList_EmptyTip") :
                    string.Empty;
    }

    protected override bool TryUpdateAttackingGuild(GuildRecord guildinfo)
    {
        for (int i = 0; i < guildList.Count; i++)
        {
            UIListItemContainer item        = guildList.GetItem(i) as UIListItemContainer;
            UIElemGuildBattleAttackListItem itemUI = item.Data as UIElemGuildBattleAttackListItem;
            // Only the first matching row is rebound. A false result means no row has this guild
            // id and nothing changed.
            if (itemUI != null && itemUI.GuildId == guildinfo.GuildId)
            {
                itemUI.Bind(guildinfo);
                return true;
            }
        }
        return false;
    }

    #region Button callbacked
    void OnChangeGuildClick(UIButton btn)
    {
        GameContext.RequestSender.Send(new AttackListRequest(0));
    }
    #endregion
}

/** tab
 */
public class UIPnlGuildCombatAttackTab : UIModule
{
    public UIButton attackBtn;
    public UIButton defendBtn;

    public override bool Initialize()
    {
        if (!base.Initialize())
            return false;

        // Data holds the window ids the tabs open. RefreshTabStates unboxes it, so it must not run
        // before Initialize.
        attackBtn.Data = 553;
        defendBtn.Data = 554;
        return true;
    }
    #region Callbacks
    void OnTabButtonClick(UIButton btn)
    {
        // Opens whichever window id Initialize stored on the pressed tab button.
        SysUIEnv.UIManager.ShowUIModule((int)btn.Data);
    }

    void OnCloseClick(UIButton btn)
    {
        SysUIEnv.UIManager.ShowUIModule(547);
    }
    #endregion

    public void RefreshTabStates(int showWindow)
    {
        // Example: showWindow 553 disables attackBtn and leaves defendBtn enabled. An id that
        // matches neither button enables both.
        attackBtn.controlIsEnabled = !(showWindow == (int)attackBtn.Data);
        defendBtn.controlIsEnabled = !(showWindow == (int)defendBtn.Data);
    }
}

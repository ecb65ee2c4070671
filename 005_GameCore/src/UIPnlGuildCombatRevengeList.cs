/*
 * Lists the guilds available for revenge, reusing the base panel's fill and attack flow with
 * UIElemGuildBattleRevengeListItem rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using WeldaNix;
using ClientServerCommon;
using ClientServerCommon.GuildCombat;
using WeldaNix.ClientClass;
using GameCore;

public partial class UIPnlGuildCombatRevengeList : UIPnlGuildCombatGuildListBase
{
    protected override void InitializeButtons()
    {
        // Requests the guild list with argument 1. Rows are built only when ShowGuildList is later
        // called with the guilds.
        GameContext.RequestSender.Send(new Message_GuildBattleGuildListRequest(1));
    }

    protected override bool TryUpdateAttackingGuild(GuildRecord record)
    {
        // Rows whose Data is not a revenge item are skipped. The first row with the same GuildId
        // is rebound to the new record and ends the search.
        for (int i = 0; i < guildList.Count; i++)
        {
            UIListItemContainer container = guildList.GetItem(i) as UIListItemContainer;

            UIElemGuildBattleRevengeListItem item = container.Data as UIElemGuildBattleRevengeListItem;

            if (item == null)
                continue;

            if (item.GuildId == record.GuildId)
            {
                item.Bind(record);
                return true;
            }
        }
        return false;
    }

    protected override void FillGuildItems(List<GuildRecord> guilds)
    {
        for (int i = 0; i < guilds.Count; i++)
        {
            UIListItemContainer container = guildPool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemGuildBattleRevengeListItem item = container.gameObject.GetComponent<UIElemGuildBattleRevengeListItem>();
            item.Bind(guilds[i]);
            container.Data = item;
            guildList.InsertItem(container);
        }

        // The empty tip is checked after inserting, so an empty guilds list shows it and any
        // inserted row clears it.
        emptyTip.Text = (guildList.Count <= 0) ? LocalText.GetText("UIPnlGuildCombatRevengeList_EmptyTip") : string.Empty;
    }

}

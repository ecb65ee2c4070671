/*
 * Lists the guild's defend positions and opens the defender picker for one of them. Showing the
 * panel sends a request for the positions, and FillDefendPositions builds one row per position.
 * RefreshPositions then updates rows in place, and each row's button carries a pair of position id
 * and defender id.
 */
using UnityEngine;
using System.Collections.Generic;
using WeldaNix.ClientClass;
using Protocols;
using ClientServerCommon;
using GameCore;

public class UIPnlGuildSetDefender : UIModule
{
    public UIScrollList itemList;
    public GameObjectPool itemPool;

    public override bool OnShow(_UILayer layer, params object[] param)
    {
        if (!base.OnShow(layer, param)) return false;
        
        GameContext.RequestSender.Send(new DefendPositionRequest());

        return true;
    }

    public override void OnHide()
    {
        base.OnHide();
        this.itemList.ClearList(false);
    }
    
    public void FillDefendPositions(List<GuildDefendPositionInfo> guildDefendPositionInfos)
    {
        // The role right is looked up once and given to every row.
        bool isSetGuildDefenderPower = ConfigDatabase.DefaultCfg.GuildConfig.guildRoleConfig.GetGuildRoleById(SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.MiniInfo.RoleId).HasRight((int)GameDefines.GuildRight.SET_GUILD_DEFENDER);
       
        for (int i = 0; i < guildDefendPositionInfos.Count; i++)
        {
            UIListItemContainer container = this.itemPool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemGuildSetDefenderItem item = container.gameObject.GetComponent<UIElemGuildSetDefenderItem>();
            item.Bind(guildDefendPositionInfos[i], isSetGuildDefenderPower);
            container.Data = item;
            this.itemList.InsertItem(container.gameObject);
        }
    }

    private void OnSetBtnClick(UIButton btn)
    {
        // The right is checked again at click time, so a role change after the list was filled is
        // still enforced.
        if (SysLocalDataBase.LocalDataBase.CheckIfRightEnough((int)GameDefines.GuildRight.SET_GUILD_DEFENDER, true))
        {
            // Data is a pair of position id and defender player id, which become param[0] and
            // param[1] of the select panel.
            KeyValuePair<int, int> data = (KeyValuePair<int, int>)btn.Data;
            SysUIEnv.UIManager.ShowUIModule((int)UIManager.EUIID.PnlGuildSelectDefender, data.Key, data.Value);
        }
    }

    public void RefreshPositions(GuildDefendPositionInfo currentPosInfo, GuildDefendPositionInfo lastPosInfo)
    {
        // Both the new and the previous position are refreshed. Either may be null, which
        // RefreshDefender skips.
        this.RefreshDefender(currentPosInfo);
        this.RefreshDefender(lastPosInfo);
    }

    void RefreshDefender(GuildDefendPositionInfo posInfo)
    {
        if (posInfo == null)
            return;

        for (int i = 0; i < this.itemList.Count; i++)
        {
            UIListItemContainer container = this.itemList.GetItem(i) as UIListItemContainer;
            UIElemGuildSetDefenderItem item = container.Data as UIElemGuildSetDefenderItem;
            // Every row with a matching position id is updated, because the scan does not stop at
            // the first match.
            if (item.DefendPositionId == posInfo.PosId)
            {
                item.SetDefender(posInfo.DefenderRecord);
            }
        }
    }

    private void OnCancleClick(UIButton btn)
    {
        // Cancel opens the guild rectify dialog rather than only hiding this panel.
        SysUIEnv.UIManager.ShowUIModule((int)UIManager.EUIID.DlgGuildRectify);
    }
}

/*
 * Shows how many refresh-task rewards the player can still claim today and lists the guild players
 * in GuildInfo.RefreshPlayers, each with their guild role name. UpdateView runs on each show and
 * rebuilds the list from the local guild data. The refresh button sends RefreshTaskRequest2 and
 * closes the dialog.
 */
using WeldaNix;
using ClientServerCommon;
using System.Collections.Generic;
using ClientServerCommon.Missions;
using WeldaNix.ClientClass;
using GameCore;

public class UIDlgGuildGetRefreshTaskTips : UIModule
{
    public UIButton refreshBtn;
    public UIButton closeBtn;
    public UIButton returnBtn;

    GuildMiniInfo guildminiInfo = null;
    public SpriteText refreshCount;

    public UIScrollList playerNameList;
    public GameObjectPool playerNamePool;
    public override bool OnShow(_UILayer layer, params object[] args)
    {
        if (!base.OnShow(layer, args)) return false;
        UpdateView();
        return true;
    }

    void StopListTweener()
    {
        // Empties the list and resets its scroll, so a repeated show rebuilds the list instead of
        // appending to it.
        StopCoroutine("FillList");
        playerNameList.ClearList(false);
        playerNameList.ScrollPosition = 0f;
    }
    void UpdateView()
    {
        guildminiInfo = SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.MiniInfo;
        GuildInfo guildInfo = SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo;

        List<PlayerRecord> players = guildInfo.RefreshPlayers;
        // The remaining count is the guild's RefreshTaskCount minus the player's
        // TaskRefreshGotCount; for example, 5 minus 2 shows 3.
        refreshCount.Text = LocalText.GetText("UIPnlGuildTaskListTab_RefreshTaskCount",
            guildInfo.RefreshTaskCount - guildminiInfo.TaskRefreshGotCount);//显示今日可领取数

        StopListTweener();
        foreach (PlayerRecord player in players)
        {
            // The player's first Datas entry is used as a guild role id to look up the role name.
            ClientServerCommon.GuildConfig.Role guildRoleCfg = ConfigDatabase.DefaultCfg.GuildConfig.guildRoleConfig.GetGuildRoleById(player.Datas[0]);
            // Each row is taken from the object pool and bound to a role name and a player name
            // before it is inserted.
            UIElemGuildTaskRefreshNameItem listItem = playerNamePool.AllocateItem().GetComponent<UIElemGuildTaskRefreshNameItem>();
            listItem.Bind(guildRoleCfg.name, player.PlayerName);
            playerNameList.InsertItem(listItem.container);
        }
    }

    void OnRefreshClick(UIButton btn)//刷新button按钮，领取
    {
        GameContext.RequestSender.Send(new RefreshTaskRequest2());
        HideSelf();
    }

    void OnCloseClick(UIButton btn)//关闭button
    {
        HideSelf();
    }
}

/*
 * Guild search-and-apply panel. Opening it clears the list and sends a guild search with an empty
 * query. RefreshGuildList then fills the scroll list from the returned records, one frame after it
 * is called. The search and change buttons resend the search with the trimmed field text. The
 * create button branches on whether the player already belongs to a guild, and SelectGuild resets
 * the matching row through OnGuildApplied. FillList and Clear share the list and the tip text, and
 * every refill goes through Clear first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using WeldaNix.ClientClass;
using GameCore;

public partial class UIPnlGuildApplyList : UIModule
{
    public UITextField      searchInput;
    public UIButton         searchBtn;
    public UIButton         createbtn;
    public UIButton         changeBtn;
    public UIScrollList     guildList;
    public GameObjectPool   guildPool;
    public GameObjectPool   changeItemPool;
    public SpriteText       emptyTip;

    override public bool OnShow(_UILayer layer, params object[] args)
    {
        if (!base.OnShow(layer, args))
            return false;

        Clear();
        searchInput.Text = string.Empty;
        emptyTip.Text  = string.Empty;

        // The search field was just emptied, so this first request carries an empty query.
        GameContext.RequestSender.Send(new SearchGuildRequest2 		//发送请求请求军团列表
                                       (searchInput.Text.Trim()));
        return true;
    }

    public void RefreshGuildList(List<GuildRecord> guildrecords)
    {
        Clear();
        // The coroutine is started by name because Unity's StopCoroutine with a string, used in
        // Clear, only stops coroutines started that way. Clear runs first so an earlier fill
        // cannot keep inserting rows into the new list.
        StartCoroutine("FillList", guildrecords);
    }

    public void SelectGuild(int guildID)
    {
        OnGuildApplied(guildID);
    }

    void Clear()
    {
        StopCoroutine("FillList");
        guildList.ClearList(false);
        guildList.ScrollListTo(0f);
    }

    void OnGuildApplied(int guildID)
    {
        for (int i = 0; i < guildList.Count; i++)
        {
            UIListItemContainer item   = guildList.GetItem(i) as UIListItemContainer;
            UIElemGuildApplyItem itemUI = item.Data as UIElemGuildApplyItem;
            // Only the first row whose record has this guild id is changed. Rows whose Data is not
            // a UIElemGuildApplyItem are skipped.
            if (itemUI != null && itemUI.ApplyRecord.GuildId == guildID)
            {
                itemUI.ShowNotApplied();
                return;
            }
        }
    }

    IEnumerator FillList(List<GuildRecord> guildrecords)
    {
        yield return null;
        if (guildrecords.Count <= 0)
        {
            if (!emptyTip.Text.Equals(LocalText.GetText("UIEmptyList_Guild")))
                emptyTip.Text = LocalText.GetText("UIEmptyList_Guild");
        }
        else
        {
        
            // The tip text is only assigned when it differs from the text already shown.
            if (!emptyTip.Text.Equals(string.Empty))
                emptyTip.Text = string.Empty;
            foreach (GuildRecord record in guildrecords)
            {
                UIListItemContainer guild   = guildPool.AllocateItem().GetComponent<UIListItemContainer>();
                UIElemGuildApplyItem guildUi  = guild.gameObject.GetComponent<UIElemGuildApplyItem>();
                guildUi.Bind(record);
                guild.Data                 = guildUi;
                guildList.InsertItem(guild);
            }

            // The change row is appended only to an unfiltered listing, never to the results for a
            // typed query.
            if (searchInput.Text == string.Empty)
                guildList.InsertItem(changeItemPool.AllocateItem());
        }
    }

    bool OnChangeCallbacked(object param)
    {
        GameContext.RequestSender.Send(new GuildApplyCancelRequest());

        return true;
    }

    #region Button callback
    void OnCreateGuildClick(UIButton btn)
    {
        // A non-zero guild id means the player is already in a guild.
        if (SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.MiniInfo.GuildId != 0)
        {
            ShowQuitGuildConfirm();
        }
        else
            SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgCreateGuildTips));
    }
    void OnSearchGuildClick(UIButton btn)
    {
        GameContext.RequestSender.Send(new SearchGuildRequest2 		//发送请求请求军团列表
                                       (searchInput.Text.Trim()));
    }
    void OnChangeClick(UIButton btn)
    {
         GameContext.RequestSender.Send(new SearchGuildRequest2 		//发送请求请求军团列表
                                        (searchInput.Text.Trim()));
    }
    #endregion
}

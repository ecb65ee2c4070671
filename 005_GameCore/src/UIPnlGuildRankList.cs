/*
 * Shows one page of the guild ranking, or the result of a name search, that the server returns for
 * a SearchGuildRequest. Each request carries the trimmed search text and rank, the 1-based
 * starting position of the page. Search resets rank to 1, and Next and Last move it by
 * displayCount. ShowGuildRecords takes the returned records and a count, clears the list, and sets
 * the paging buttons. It then fills the rows in a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using ClientServerCommon;
using GameCore;
using WeldaNix.ClientClass;
using UnityEngine;

public class UIPnlGuildRankList : UIModule
{
    private const int nextBtnIndex = 0;
    private const int lastBtnIndex = 1;

    //搜索公会
    public UITextField searchInput;
    //行会排行列表
    public UIScrollList guildList;
    //行会排行列表item池
    public GameObjectPool guildPool;
    //下一页按钮
    public UIButton nextBtn;
    //上一页按钮
    public UIButton lastBtn;

    //每页显示记录数
    private int displayCount;

    //空列表提醒
    public SpriteText emptyTip;

    public UIButton returnBtn;

    private List<GuildRecord> guildrecords;
    public List<GuildRecord> GuildRecords
    {
        get { return guildrecords; }
        set { guildrecords = value; }
    }

    /// <summary>
    /// OnShow does not reset this value, so reopening the panel requests the page that was last
    /// viewed.
    /// </summary>
    private int rank = 1;

    public override bool OnShow(_UILayer layer, params object[] userDatas)
    {
        if (!base.OnShow(layer, userDatas))
            return false;

        //每页显示数量
        displayCount = ClientServerCommon.ConfigDatabase.DefaultCfg.GuildConfig.rankListDisplayCount;

        // The search box is cleared before the request, so the first request on show carries empty
        // search text.
        searchInput.Text = string.Empty;
        emptyTip.Text = string.Empty;
        //请求后台
        GameContext.RequestSender.Send(new SearchGuildRequest(searchInput.Text.Trim(), rank));

        return true;
    }

    public void ShowGuildRecords(List<GuildRecord> guildrecords, int num)
    {
        //stop coroutine for fill list
        StopFillList();
        //set next and last btn enable
        UpdatePagingButtons(num);
        //start coroutine for fill list
        StartCoroutine("FillList", guildrecords);
    }

    public void UpdatePagingButtons(int num)
    {
        // Any search text disables both buttons, so search results are never paged.
        if (searchInput.Text != string.Empty)
        {
            nextBtn.controlIsEnabled = false;
            lastBtn.controlIsEnabled = false;
            return;
        }

        if (rank == 1)
        {
            // Next stays off while num < rank + displayCount; with rank 1 and displayCount 10,
            // num 10 leaves Next off and num 11 turns it on.
            if (num < rank + displayCount)
            {
                nextBtn.controlIsEnabled = false;
                lastBtn.controlIsEnabled = false;
            }
            else
            {
                nextBtn.controlIsEnabled = true;
                lastBtn.controlIsEnabled = false;
            }
        }
        else
        {
            // Past the first page, Last stays on. With rank 11 and displayCount 10, num 20 turns
            // Next off and num 21 turns it on.
            if (num < rank + displayCount)
            {
                nextBtn.controlIsEnabled = false;
                lastBtn.controlIsEnabled = true;
            }
            else
            {
                nextBtn.controlIsEnabled = true;
                lastBtn.controlIsEnabled = true;
            }
        }
    }

    void StopFillList()
    {
        // The coroutine was started by its string name, and Unity only stops it through the same
        // string form.
        StopCoroutine("FillList");
        guildList.ClearList(false);
        guildList.ScrollListTo(0.0f);
    }

    IEnumerator FillList(List<GuildRecord> guildrecords)
    {
        // This waits one frame, so rows are inserted on the frame after the list was cleared.
        yield return null;

        if (guildrecords.Count <= 0)
        {
            if (!emptyTip.Text.Equals(LocalText.GetText("UIEmptyList_Guild")))
                emptyTip.Text = LocalText.GetText("UIEmptyList_Guild");
        }
        else
        {
            if (!emptyTip.Text.Equals(string.Empty))
                emptyTip.Text = string.Empty;

            for (int i = 0; i < guildrecords.Count; ++i)
            {
                UIListItemContainer container = guildPool.AllocateItem().GetComponent<UIListItemContainer>();
                UIElemGuildRankElem guildRank = container.gameObject.GetComponent<UIElemGuildRankElem>();
                guildRank.Bind(guildrecords[i]);

                // Rows alternate: even indices (0, 2, …) show the highlight sprite and odd indices
                // hide it.
                if (i % 2 != 0)
                    guildRank.guildInfoBtn.HighlightSprite.Hide(true);
                else
                    guildRank.guildInfoBtn.HighlightSprite.Hide(false);

                container.Data = guildRank;
                //add container to guildList
                guildList.InsertItem(container);
            }
        }
    }

    void OnSearchGuildClick(UIButton btn)
    {
        rank = 1;
        GameContext.RequestSender.Send(new SearchGuildRequest(searchInput.Text.Trim(), rank));
    }

    void OnNextClick(UIButton btn)
    {
        // There is no bound here; only the enabled state of the buttons limits paging. With
        // displayCount 10, rank goes from 1 to 11.
        rank += displayCount;
        GameContext.RequestSender.Send(new SearchGuildRequest(searchInput.Text.Trim(), rank));
    }

    void OnLastClick(UIButton btn)
    {
        rank -= displayCount;
        GameContext.RequestSender.Send(new SearchGuildRequest(searchInput.Text.Trim(), rank));
    }

    void OnReturnClick(UIButton btn)
    {
        //返回工会场景

        //如果工会殿堂未开放
        if (!ConfigDatabase.DefaultCfg.GuildConfig.guildBuildingConfig.GetGuildBuildingByType((int)GuildBuildingType.GBT_HALL).open)
        {
            SysUIEnv.UIManager.ShowUIModule(149, LocalText.GetText("UIPnlGuildScene_BuildingUnOpen"));
            return;
        }

        SysUIEnv.UIManager.ShowUIModule(535);
    }
}

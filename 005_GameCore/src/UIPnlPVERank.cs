/*
 * Rank panel. Showing it sends QueryPveRankRequest, and the reply arrives through ShowRank. The
 * local player's position is found by scanning Rank6s for their player id, and a coroutine
 * rebuilds the list. Hiding the panel stops that coroutine and clears the list. The lineup handler
 * reads a PlayerRecord from the clicked button's Data and requests that player's lineup.
 */
using System.Collections;
using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;

using System.Collections.Generic;
using System;
using GameCore;

public class UIPnlPVERank : UIModule
{
    public SpriteText noRankLabel;
    public SpriteText myRankLabel;

    public UIScrollList rankList;
    public GameObjectPool rankObjPool;

    public override bool OnShow(_UILayer layer, params object[] userDatas)
    {
        if (!base.OnShow(layer, userDatas))
        {
            return false;
        }
        GameContext.RequestSender.Send(new QueryPveRankRequest());
        return true;
    }

    public override void OnHide()
    {
        CloseRankList();

        base.OnHide();
    }

    public void ShowRank(PVE_Rank pve_Rank)
    {
        ShowPVERankList(pve_Rank);
    }

    private void ShowPVERankList(PVE_Rank pve_Rank)
    {
        // -1 means the local player is not in the list. Positions are 1-based, so a match at index
        // 0 gives rank 1.
        var rank = -1;
        for (var i = 0; i < pve_Rank.Rank6s.Count; i++)
        {
            if (pve_Rank.Rank6s[i].PlayerId == SysLocalDataBase.LocalDataBase.LocalPlayer.PlayerId)
            {
                rank = i + 1;
                break;
            }
        }

        // Exactly one of the two labels is visible: the rank number when the player was found, or
        // the no-rank text when they were not.
        if (rank > 0)
        {
            myRankLabel.Text = rank.ToString();

            myRankLabel.Hide(false);
            noRankLabel.Hide(true);
        }
        else
        {
            myRankLabel.Hide(true);
            noRankLabel.Hide(false);
        }

        // Clearing first stops an unfinished fill and drops old rows, so a second reply replaces
        // the list instead of adding to it.
        CloseRankList();
        StartCoroutine("FillList", pve_Rank.Rank6s);
    }

    IEnumerator FillList(List<PlayerRecord> rankItems)
    {
        // Waits one frame before adding rows; after that every row is inserted within the same
        // frame.
        yield return null;

        foreach (var item in rankItems)
        {
            UIListItemContainer rankItem = rankObjPool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemPVERankItem rankElemt = rankItem.gameObject.GetComponent<UIElemPVERankItem>();
            // IndexOf plus one gives the displayed position, matching the 1-based rank computed
            // above.
            rankElemt.SetPlayerRankItemInfo(item, rankItems.IndexOf(item) + 1);

            rankList.InsertItem(rankItem);
        }
    }

    private void CloseRankList()
    {
        // Stopping the coroutine by its name ends any fill still in progress before the rows are
        // cleared.
        StopCoroutine("FillList");
        rankList.ClearList(false);
        rankList.ScrollListTo(0);
    }

    private void OnViewLineUpClick(UIButton btn)
    {
        var playerData = btn.Data as PlayerRecord;
        GameContext.RequestSender.Send(new LineupRequest(playerData.PlayerId));
    }

    private void OnClose(UIButton btn)
    {
        HideSelf();
    }

}

/*
 * Shows this week's tower summary and a paged ranking list. ShowWeekSummary fills the rank, floor,
 * week-best and current score labels, keeps the records and calls UpdateRanking. UpdateRanking
 * clears the list, resets paging and starts the FillList coroutine. FillList adds 20 rows on its
 * first run and 10 on each later run, resuming at the counter field. A show-more item stays at the
 * end while rows remain, and clicking it removes the item and runs FillList again.
 */
using ClientServerCommon;
using GameCore;
using WeldaNix;
using WeldaNix.ClientClass;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class UIPnlTowerRankingListThisWeek : UIModule
{
    private const int MAX_SHOW_COUNT = 20;
    private const int ONCE_SHOW_COUNT = 10;

    public SpriteText currentRank;
    public SpriteText currentFloor;
    public SpriteText thisWeekMaxScore;
    public SpriteText currentScore;

    public SpriteText tip;
    public UIScrollList rankList;
    public GameObjectPool rankPool;
    public UIButton lineupButton;
    public GameObjectPool showMorePool;

    private UIListItemContainer showMore;

    private List<PlayerRecord> rankInformation = null;

    /// <summary>
    /// Index of the next record to add; FillList advances it and UpdateRanking resets it to 0.
    /// </summary>
    private int counter = 0;

    public void ShowWeekSummary(int currentLayer, int currentScore, int currentWeekMaxScore, int currentRank, List<PlayerRecord> rankInformation)
    {
        this.currentRank.Text = LocalText.GetText("UIPnlTowerRankingListThisWeek_CurrentRank", currentRank);
        this.currentFloor.Text = LocalText.GetText("UIPnlTowerRankingListThisWeek_CurrentFloor", currentLayer);
        this.thisWeekMaxScore.Text = LocalText.GetText("UIPnlTowerRankingListThisWeek_CurrentWeekMaxScore", currentWeekMaxScore);
        this.currentScore.Text = LocalText.GetText("UIPnlTowerRankingListThisWeek_CurrentScore", currentScore);
        this.rankInformation = rankInformation;

        UpdateRanking();
    }

    private void UpdateRanking()
    {
        StopCoroutine("FillList");

        rankList.ClearList(false);
        rankList.ScrollListTo(0f);

        showMore = null;
        counter = 0;

        StartCoroutine("FillList");
    }

    private IEnumerator FillList()
    {
        yield return null;

        int startCount = counter;
        for (int i = counter; i < rankInformation.Count; ++i)
        {
            UIListItemContainer item = rankPool.AllocateItem().GetComponent<UIListItemContainer>();

            UIElemTowerRankingListThisWeek control = item.gameObject.GetComponent<UIElemTowerRankingListThisWeek>();
            // Ranks are 1-based from list position, and the last argument marks the local player's
            // own row.
            control.BindThisWeekRecord(rankInformation[i], i + 1, rankInformation[i].PlayerId == SysLocalDataBase.LocalDataBase.LocalPlayer.PlayerId);

            item.Data = control;
            rankList.InsertItem(item);

            counter++;

            // With 45 records, run one stops at 20, run two at 30 and run three at 40, and run
            // four ends the loop at 45.
            if ((counter > MAX_SHOW_COUNT && counter == startCount + ONCE_SHOW_COUNT) || counter == MAX_SHOW_COUNT)
                break;
        }

        // Rows remain, so a fresh show-more item is allocated and inserted after them.
        if (counter != rankInformation.Count)
        {
            showMore = null;
            ShowMoreInformation();
        }
        else
            HideShowMoreInformation();
    }

    private void OnLineupButtonClick(UIButton btn)
    {
        // The button's Data must hold a boxed int, or the cast throws.
        GameContext.RequestSender.Send(new LineupRequest((int)btn.Data));
    }

    private void OnMoreInfomationButtonClick(UIButton btn)
    {
        HideShowMoreInformation();
        StartCoroutine("FillList");
    }

    private void ShowMoreInformation()
    {
        if (showMore == null)
        {
            showMore = showMorePool.AllocateItem().GetComponent<UIListItemContainer>();
            rankList.InsertItem(showMore);
        }
    }

    private void HideShowMoreInformation()
    {
        if (showMore != null)
        {
            rankList.RemoveItem(showMore, false);
        }
    }
}

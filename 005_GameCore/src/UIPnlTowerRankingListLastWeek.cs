/*
 * Shows last week's tower ranking as a paged scroll list. ShowLastWeekRanking resets the list and
 * the paging state, then starts the FillList coroutine, which adds the first 20 rows. Each click
 * on the trailing show-more item removes that item and runs FillList again for 10 more rows. The
 * counter field holds the next row index between coroutine runs, and a show-more item is appended
 * while rows remain.
 */
using ClientServerCommon;
using GameCore;
using WeldaNix;
using WeldaNix.ClientClass;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class UIPnlTowerRankingListLastWeek : UIModule
{
    private const int MAX_SHOW_COUNT = 20;
    private const int ONCE_SHOW_COUNT = 10;

    public SpriteText tip;
    public UIScrollList rankList;
    public GameObjectPool rankPool;
    public GameObjectPool showMorePool;

    public UIButton lineupButton;

    private UIListItemContainer showMore;

    private List<PlayerRecord> rankInformation = null;

    private int counter = 0;

    public void ShowLastWeekRanking(int layer, int score, int rank, List<PlayerRecord> rankInformation)
    {
        // Stopping by name halts a fill still running from an earlier call, so it does not keep
        // inserting into the cleared list.
        StopCoroutine("FillList");

        rankList.ClearList(false);
        rankList.ScrollListTo(0f);

        this.rankInformation = rankInformation;
        counter = 0;
        showMore = null;

        StartCoroutine("FillList");
    }

    private IEnumerator FillList()
    {
        yield return null;

        int startCount = counter;
        for (int i = counter; i < rankInformation.Count; ++i)
        {
            UIListItemContainer item = rankPool.AllocateItem().GetComponent<UIListItemContainer>();

            UIElemTowerRankingListLastWeek control = item.gameObject.GetComponent<UIElemTowerRankingListLastWeek>();
            control.BindLastWeekRecord(rankInformation[i], i + 1, rankInformation[i].PlayerId == SysLocalDataBase.LocalDataBase.LocalPlayer.PlayerId);

            item.Data = control;
            rankList.InsertItem(item);

            counter++;

            // On the first run startCount is 0, so the loop stops at counter 20. On later runs
            // startCount 20 stops at 30, then 30 stops at 40, giving 10 rows per click. Shorter
            // lists end the loop early.
            if ((counter > MAX_SHOW_COUNT && counter == startCount + ONCE_SHOW_COUNT) || counter == MAX_SHOW_COUNT)
                break;
        }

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

/*
 * Shows one of three leaderboards in a scroll list and lets the player switch between them with
 * the tab buttons. Opening the panel sends an OpenRankingCommand, and Refresh rebuilds the list
 * for the selected type. The rows are filled by the FillList coroutine in passes of up to 25 rows,
 * with no more than 100 rows in all. A "show more" entry runs the next pass. currentPos, showMore
 * and localPlayerRankAdded hold progress between passes, and ResetList clears them. The local
 * player's row comes from its own pool, and if no shown row matches the player's id, that row is
 * added after the last filled row.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using WeldaNix.ClientClass;
using GameCore;
/******************************************************************************************/
// Concrete Class.
/******************************************************************************************/
public class UIPnlRankingTab : UIModule
{
    /// <summary>
    /// The limit on filled rows, even when the ranking list holds more records.
    /// </summary>
    private const int MAX_SHOW_COUNT = 100;//最大显示数量.
    /// <summary>
    /// The number of rows each FillList pass adds. For 60 records, the passes fill 0–24, 25–49 and
    /// then 50–59.
    /// </summary>
    private const int ONCE_SHOW_COUNT = 25;//一次显示数量.

    public UIScrollList listCtrlRank;//排行榜.
    public GameObjectPool poolData;
    public GameObjectPool showMorePoolData;
    public GameObjectPool userPool;

    /// <summary>
    /// Initialize stores each button's index in Data, and OnRankingButtonClick casts that back to
    /// RankingType, so the list order must match the enum values 0, 1 and 2.
    /// </summary>
    public List<UIButton> activeBtns;//选项按钮.
    public SpriteText txtUserRank;//玩家的排名.
    public SpriteText txtUserValue;//玩家的战力值等.

    public SpriteText txtTitlePlayer;//玩家标题.
    public SpriteText txtTitleCriterion;//衡量指标标题.

    private RankingType typeChoose = RankingType.Superman;//榜单选择.

    /// <summary>
    /// Null until a pass leaves rows unfilled. ResetList drops the reference, and ClearList empties
    /// the list.
    /// </summary>
    private UIListItemContainer showMore = null;

    /// <summary>
    /// The index of the next record to fill, which is also its insert position in listCtrlRank.
    /// </summary>
    private int currentPos = 0;//当前位置.
    /// <summary>
    /// Set when the local player's row has been inserted, so it is not added a second time at the
    /// end.
    /// </summary>
    private bool localPlayerRankAdded = false;

    public enum RankingType
    {
        Superman = 0,//武神榜.
        Level = 1,//等级榜.
        PlayerValue = 2,//总战力.
    }

    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }
        for (int i = 0; i < activeBtns.Count; i++)
        {
            activeBtns[i].Data = i;
        }
        typeChoose = RankingType.Superman;
        return true;
    }
    public override bool OnShow(_UILayer nAddToLayer, params object[] userDatas)
    {
        if (!base.OnShow(nAddToLayer, userDatas))
        {
            return false;
        }
        // Only the request is sent here. The list is built when Refresh or a tab click runs
        // RefreshRankList.
        GameContext.RequestSender.Send(new OpenRankingCommand());
        return true;
    }

    public void Refresh()
    {
        RefreshRankList();
    }

    private void ResetList()
    {
        // Stops a pending pass so it cannot insert rows of the old type into the cleared list.
        StopCoroutine("FillList");
        listCtrlRank.ClearList(false);
        listCtrlRank.ScrollPosition = 0;
        showMore = null;
        currentPos = 0;
        localPlayerRankAdded = false;
    }

    private void RefreshRankList()
    {
        ResetList();
        RankData rankData = SysLocalDataBase.LocalDataBase.LocalPlayer.RankData;
        // Every button is enabled, and then the button for the selected type is disabled to mark
        // the current tab.
        for (int i = 0; i < activeBtns.Count; i++)
        {
            activeBtns[i].controlIsEnabled = true;
        }
        switch (typeChoose)
        {
            case RankingType.Superman:
                activeBtns[(int)RankingType.Superman].controlIsEnabled = false;
                txtTitlePlayer.Text = LocalText.GetText("UIRankingTab_Title_Owner");
                txtTitleCriterion.Text = LocalText.GetText("UIRankingTab_Title_Fighter");
                // The stored rank gets 1 added for display, so 4 shows as "5". A stored value of
                // -1 or lower becomes 0 or less, and GetDisplayString shows it as "200+".
                txtUserRank.Text = GetDisplayString(rankData.SelfSupermanRank + 1);
                txtUserValue.Text = string.Format(LocalText.GetText("UIRankingTab_Txt_YourFighterValue"), rankData.SelfPlayerRecord.Datas[1].ToString());
                break;
            case RankingType.Level:
                activeBtns[(int)RankingType.Level].controlIsEnabled = false;
                txtTitlePlayer.Text = LocalText.GetText("UIRankingTab_Title_Player");
                txtTitleCriterion.Text = LocalText.GetText("UIRankingTab_Title_Level");
                txtUserRank.Text = GetDisplayString(rankData.SelfLevelRank + 1);
                txtUserValue.Text = string.Format(LocalText.GetText("UIRankingTab_Txt_YourLevel"), rankData.SelfPlayerRecord.PlayerLevel.ToString());
                break;
            case RankingType.PlayerValue:
                activeBtns[(int)RankingType.PlayerValue].controlIsEnabled = false;
                txtTitlePlayer.Text = LocalText.GetText("UIRankingTab_Title_Player");
                txtTitleCriterion.Text = LocalText.GetText("UIRankingTab_Title_Level");
                txtUserRank.Text = GetDisplayString(rankData.SelfPlayerValueRank + 1);
                txtUserValue.Text = string.Format(LocalText.GetText("UIRankingTab_Txt_YourValue"), rankData.SelfPlayerRecord.Datas[0].ToString());
                break;
            default:
                // For an unknown type, the labels are left unchanged and no fill pass starts.
                return;
        }
        StartCoroutine("FillList");
    }

    IEnumerator FillList()
    {
        // Waits one frame before inserting rows.
        yield return null;

        RankData rankData = SysLocalDataBase.LocalDataBase.LocalPlayer.RankData;
        List<PlayerRecord> playerRecords = null;
        switch (typeChoose)
        {
            case RankingType.Superman:
                playerRecords = rankData.SupermanRank;
                break;
            case RankingType.Level:
                playerRecords = rankData.LevelRank;
                break;
            case RankingType.PlayerValue:
                playerRecords = rankData.PlayerValueRank;
                break;
        }

        // If the list is null, the pass ends without the show-more entry and without the local
        // player's row.
        if (playerRecords == null)
        {
            yield break;
        }

        //每次显示ONCE_SHOW_COUNT个.
        currentPos = FilledList(currentPos, ONCE_SHOW_COUNT, playerRecords);
        // The list is complete once every record, up to the cap, is filled. With 60 records this
        // happens at 60, and with 150 records it happens at 100.
        if (currentPos >= Mathf.Min(MAX_SHOW_COUNT, playerRecords.Count))
        {
            if (!localPlayerRankAdded)
            {
                // The own row is added at currentPos, after the last filled row, and shows the
                // rank from RankData, not a position number.
                FilledList(currentPos, rankData.SelfPlayerRecord);
            }

            HideShowMoreItem();
        }
        else
        {
            // Leaves more rows to load. The entry is only added if showMore is still null.
            ShowMoreItem();
        }
    }

    //点击按钮加载.
    private void OnRankingButtonClick(UIButton btn)
    {
        typeChoose = (RankingType)(int)btn.Data;
        RefreshRankList();
    }

    private void OnShowMoreButtonClick(UIButton btn)
    {
        // Each click runs one more pass, which continues from currentPos.
        StartCoroutine("FillList");
    }

    private void OnPlayerInforClick(UIButton btn)
    {
        // The button's Data is cast to int and sent as the LineupRequest argument.
        GameContext.RequestSender.Send(new LineupRequest((int)btn.Data));
    }

    /// <summary>
    /// Inserts rows from start until any of three limits is reached: the batch size, the record
    /// count or MAX_SHOW_COUNT. It returns the next index, so start 25, count 25 and 40 records
    /// fill 25–39 and return 40.
    /// </summary>
    private int FilledList(int start, int numberDisplay, List<PlayerRecord> rankList)
    {
        int end = start;
        while (end < start + numberDisplay && end < rankList.Count && end < MAX_SHOW_COUNT)
        {
            FilledList(end, rankList[end]);
            ++end;
        }

        return end;
    }

    private void FilledList(int idx, PlayerRecord player)
    {
        RankData rankData = SysLocalDataBase.LocalDataBase.LocalPlayer.RankData;
        string rank = string.Empty;
        // The row is recognised as the local player's by PlayerId, and then it is built from
        // userPool.
        if (player.PlayerId == SysLocalDataBase.LocalDataBase.LocalPlayer.PlayerId)
        {
            switch (typeChoose)
            {
                case RankingType.Superman:
                    rank = GetDisplayString(rankData.SelfSupermanRank + 1);
                    break;
                case RankingType.Level:
                    rank = GetDisplayString(rankData.SelfLevelRank + 1);
                    break;
                case RankingType.PlayerValue:
                    rank = GetDisplayString(rankData.SelfPlayerValueRank + 1);
                    break;
                default:
                    return;
            }
            UIListItemContainer container = userPool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemRankListItem item = container.GetComponent<UIElemRankListItem>();
            // Even indices show txtBg and odd indices hide it, which gives alternating row
            // backgrounds.
            if (idx % 2 != 0)
            {
                item.txtBg.gameObject.SetActive(false);
            }
            else
            {
                item.txtBg.gameObject.SetActive(true);
            }
            item.RefreshPlayerInfo(typeChoose, player, rank);
            // The info button is disabled on the local player's own row.
            item.playerInforBtn.controlIsEnabled = false;
            container.Data = item;
            listCtrlRank.InsertItem(container, idx);

            localPlayerRankAdded = true;
        }
        else
        {
            // Other rows show their position plus one. idx is put back before it is used as the
            // insert index.
            ++idx;
            rank = idx.ToString();
            --idx;

            UIListItemContainer container = poolData.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemRankListItem item = container.GetComponent<UIElemRankListItem>();
            if (idx % 2 != 0)
            {
                item.txtBg.gameObject.SetActive(false);
            }
            else
            {
                item.txtBg.gameObject.SetActive(true);
            }
            item.RefreshPlayerInfo(typeChoose, player, rank);
            container.Data = item;
            listCtrlRank.InsertItem(container, idx);
        }
    }

    //再加载item, 用来加载更多.
    private void ShowMoreItem()
    {
        if (showMore == null)
        {
            showMore = showMorePoolData.AllocateItem().GetComponent<UIListItemContainer>();
            // Inserted without an index, so it goes after every row filled so far.
            listCtrlRank.InsertItem(showMore);
        }
    }

    //把加载更多条目去掉.直接使用listCtrlRank的功能, 使用隐藏的方式.
    private void HideShowMoreItem()
    {
        // The entry is removed only if one was allocated.
        if (showMore != null)
        {
            // The entry is taken out of the list but not destroyed.
            listCtrlRank.RemoveItem(showMore, false);
        }
    }

    private string GetDisplayString(int rank)
    {
        // Zero or a negative value, which comes from a stored rank of -1 or lower, is shown as
        // "200+".
        if (rank <= 0)
        {
            return "200+";
        }
        else
        {
            return rank.ToString();
        }
    }
}

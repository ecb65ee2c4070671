/*
 * Panel showing a level's rewards together with its through-level rewards, filled from the
 * PVE_GamingData passed as the first show argument. It shows the configured point exchange rate
 * and the level's points. One coroutine then fills two scroll lists in turn: first the level's
 * RewardItems in their stored order, then ThroughLevelReward.Rewards, adding one item per frame.
 * Hiding the panel, or showing it again, stops the coroutine and clears both lists. The claim
 * button sends ClaimRandomRewardAction.
 */
using System.Collections;

using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;
using static ClientServerCommon.ConfigDatabase;
using GameCore;

public class UIPnlPVERodomReward : UIModule
{
    public SpriteText pveScoreGameMoneyExchange;
    public SpriteText pveLeveGetScore;

    /// <summary>
    /// Receives the level's RewardItems.
    /// </summary>
    public UIScrollList pveRandomRewardList;
    public GameObjectPool pveRandomRewardObjPool;

    /// <summary>
    /// Receives ThroughLevelReward.Rewards; it is filled only after the first list is complete.
    /// </summary>
    public UIScrollList pveThroughLevelRewardList;
    public GameObjectPool pveThroughLevelRewardObjPool;

    public override void OnHide()
    {
        Close_OneRewardList();

        base.OnHide();
    }

    private void Close_OneRewardList()
    {
        // Stops a fill still in progress, then empties both lists and scrolls each back to the
        // top.
        StopCoroutine("FillRewardLists");

        pveRandomRewardList.ClearList(false);
        pveRandomRewardList.ScrollListTo(0);

        pveThroughLevelRewardList.ClearList(false);
        pveThroughLevelRewardList.ScrollListTo(0);
    }

    public override bool OnShow(_UILayer layer, params object[] values)
    {
        if (!base.OnShow(layer, values))
        {
            return false;
        }
        ShowContent(values[0] as PVE_GamingData);
        return true;
    }

    private void ShowContent(PVE_GamingData pve_GamingData)
    {
        pveScoreGameMoneyExchange.Text = LocalText.GetText("UIPnlPVEReward_Label_ScoreExchange", DefaultCfg.PveConfig.pveSetting.exchange);

        // Always uses the level template with the level number; this panel has no tutorial-level
        // wording.
        pveLeveGetScore.Text = LocalText.GetText("UIPnlPVEReward_Label_LevelScore",
            ColorTags.Highlight,
            ColorTags.Key,
            pve_GamingData.LevelRecordNow.Level,
            ColorTags.Highlight,
            ColorTags.Key,
            pve_GamingData.LevelRecordNow.PvePoint);

        this.Close_OneRewardList();
        StartCoroutine("FillRewardLists", pve_GamingData);
    }

    IEnumerator FillRewardLists(PVE_GamingData pve_GamingData)
    {
        // Kept in stored order, with no experience or gold entries moved to the front.
        var rewardExpandIds = pve_GamingData.LevelRecordNow.RewardItems;

        foreach (var levelRewardExpandId in rewardExpandIds)
        {
            UIListItemContainer rewardItemContainer = pveRandomRewardObjPool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemRewardItem rewardItemElem = rewardItemContainer.gameObject.GetComponent<UIElemRewardItem>();

            rewardItemElem.SetData(levelRewardExpandId.first);
            rewardItemElem.SetCount(levelRewardExpandId.second);

            pveRandomRewardList.InsertItem(rewardItemContainer);
            yield return 0;
        }

        // This loop starts only after the first loop ends. With 3 level rewards and 2
        // through-level rewards, the fill takes five frames.
        foreach (var ThroughLevelReward in pve_GamingData.ThroughLevelReward.Rewards)
        {
            UIListItemContainer rewardItemContainer = pveThroughLevelRewardObjPool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemRewardItem rewardItemElem = rewardItemContainer.gameObject.GetComponent<UIElemRewardItem>();

            rewardItemElem.SetData(ThroughLevelReward.first);
            rewardItemElem.SetCount(ThroughLevelReward.second);

            pveThroughLevelRewardList.InsertItem(rewardItemContainer);
            yield return 0;
        }
    }

    private void OnGetRewardClick(UIButton btn)
    {
        GameContext.RequestSender.Send(new ClaimRandomRewardAction());
    }
}

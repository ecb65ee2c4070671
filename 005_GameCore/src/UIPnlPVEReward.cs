/*
 * Level-reward panel filled from the PVE_GamingData passed as the first show argument. It shows
 * the configured point exchange rate, the current level's points, a skip-combat tip, and a scroll
 * list of the level's rewards. A level of 0 or below uses tutorial wording and never shows the
 * skip tip. The FillList coroutine inserts one reward per frame; hiding the panel or showing it
 * again stops the coroutine before clearing the list. Claiming hides the panel first and then
 * sends ClaimRewardAction.
 */
using System.Collections;

using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;

using System.Collections.Generic;
using static ClientServerCommon.ConfigDatabase;
using GameCore;
using Reward = WeldaNix.ClientClass.Reward;

public class UIPnlPVEReward : UIModule
{
    public SpriteText pveScoreGameMoney;
    public SpriteText pveLevelTotalScore;
    public SpriteText pveSkipCombatLabel;

    public UIScrollList pveRewardList;
    public GameObjectPool pveRewardObjPool;
    public UIButton getRewardBtn;

    public override void OnHide()
    {
        Close_OneRewardList();

        base.OnHide();
    }

    private void Close_OneRewardList()
    {
        // Stops an unfinished fill so that it cannot insert rows into the list after it has been
        // cleared.
        StopCoroutine("FillList");
        pveRewardList.ClearList(false);
        pveRewardList.ScrollListTo(0);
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
        // The exchange rate comes from configuration, not from the game data passed in.
        pveScoreGameMoney.Text = LocalText.GetText("UIPnlPVEReward_Label_ScoreExchange", DefaultCfg.PveConfig.pveSetting.exchange);

        // Level 0 or below uses the tutorial template, which shows no level number. Any positive
        // level, for example 3, uses the level template with that number between colour tags.
        if (pve_GamingData.LevelRecordNow.Level <= 0)
        {
            pveLevelTotalScore.Text = LocalText.GetText("UIPnlPVEReward_Label_TutorialLevelScore",
                ColorTags.Highlight,
                ColorTags.Key,
                pve_GamingData.LevelRecordNow.PvePoint);
        }
        else
        {
            pveLevelTotalScore.Text = LocalText.GetText("UIPnlPVEReward_Label_LevelScore",
                ColorTags.Highlight,
                ColorTags.Key,
                pve_GamingData.LevelRecordNow.Level,
                ColorTags.Highlight,
                ColorTags.Key,
                pve_GamingData.LevelRecordNow.PvePoint);
        }

        // Cleared first so that a level of 0 or below, or a tip flag with no case below, leaves
        // the tip empty instead of showing text from an earlier showing.
        pveSkipCombatLabel.Text = string.Empty;
        if (pve_GamingData.LevelRecordNow.Level > 0)
        {
            switch (pve_GamingData.ShowTipType)
            {
                case PVE_GamingData.OpenSkipTipFlag.ShowOpenTip:
                    pveSkipCombatLabel.Text = LocalText.GetText("UIPnlPVEReward_SkipCombat_Open");
                    break;
                case PVE_GamingData.OpenSkipTipFlag.ShowFailedOpenTip:
                    pveSkipCombatLabel.Text = LocalText.GetText("UIPnlPVEReward_SkipCombat_FailOpen");
                    break;
                case PVE_GamingData.OpenSkipTipFlag.ShowNotOpenTip:
                    pveSkipCombatLabel.Text = LocalText.GetText("UIPnlPVEReward_SkipCombat_NotOpen");
                    break;
                default:
                    break;
            }
        }
        // Clears the list before filling it so that a repeated showing replaces the rows instead
        // of adding to them.
        this.Close_OneRewardList();
        StartCoroutine("FillList", pve_GamingData);
    }

    IEnumerator FillList(PVE_GamingData pve_GamingData)
    {
        // Find returns null when no entry matches; experience and gold are listed only when found.
        var expReward = pve_GamingData.LevelRecordNow.RewardItems.Find(x => x.first is string && (string)x.first == Reward.EXP);
        var goldReward = pve_GamingData.LevelRecordNow.RewardItems.Find(x => x.first is string && (string)x.first == Reward.GOLD);
        // Build the list with experience, then gold, then everything else without the originals,
        // so the two are not listed twice.
        List<NestedPair<object, int>> rewardItems = new List<NestedPair<object, int>>();
        if (expReward != null) rewardItems.Add(expReward);
        if (goldReward != null) rewardItems.Add(goldReward);
        rewardItems.AddRange(pve_GamingData.LevelRecordNow.RewardItems.FindAll(x => x != expReward && x != goldReward));

        // For example, rewards stored as item, GOLD, EXP are shown as EXP, GOLD, item.
        foreach (var rewardItem in rewardItems)
        {
            UIListItemContainer rewardItemContainer = pveRewardObjPool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemRewardItem rewardItemElem = rewardItemContainer.gameObject.GetComponent<UIElemRewardItem>();

            rewardItemElem.SetData(rewardItem.first);
            rewardItemElem.SetCount(rewardItem.second);

            pveRewardList.InsertItem(rewardItemContainer);
            // Yielding 0 waits one frame, just as yielding null does, so each reward row appears
            // on its own frame.
            yield return 0;
        }
    }

    private void OnGetRewardClick(UIButton btn)
    {
        // The panel hides itself before the claim request is sent.
        HideSelf();
        GameContext.RequestSender.Send(new ClaimRewardAction());
    }
}

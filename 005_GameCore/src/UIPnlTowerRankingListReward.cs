/*
 * Shows the tower's weekly rank rewards and whether the player can pick one. UpdateTowerMiniInfo
 * picks between the pick button and the already-got mark from the player's rank and claim flag.
 * FillRewardList restarts the FillList coroutine, which lists every rank reward in the tower
 * config. Picking sends a RewardPickRequest, and OnRewardPicked shows a tip and rereads the local
 * player's tower info to update the button.
 */
using GameCore;
using WeldaNix;
using WeldaNix.ClientClass;
using System.Collections;
using UnityEngine;

public partial class UIPnlTowerRankingListReward : UIModule
{
    public SpriteText tip;

    public SpriteText myRank;

    public UIButton pickRewardButton;

    public SpriteText pickRewardText;

    public UIBox alreadyGot;

    public UIScrollList rewardList;
    public GameObjectPool rewardPool;

    private void UpdateTowerMiniInfo(TowerMiniInfo info)
    {
        // A rank of zero or below counts as unranked, so neither the button nor the already-got
        // mark shows.
        if (info.Rank <= 0)
        {
            pickRewardButton.Hide(true);
            alreadyGot.Hide(true);
        }
        else
        {
            if (info.IsGetWeekReward)
            {
                pickRewardButton.Hide(true);
                alreadyGot.Hide(false);
            }
            else
            {
                pickRewardButton.Hide(false);
                pickRewardText.Text = LocalText.GetText("UIPnlTowerRankingListReward_PickReward");
                alreadyGot.Hide(true);
            }
        }
    }

    private void FillRewardList()
    {
        // Halts an earlier fill by name before clearing, so its rows do not land in the fresh
        // list.
        StopCoroutine("FillList");

        rewardList.ClearList(true);
        rewardList.ScrollListTo(0f);

        StartCoroutine("FillList");
    }

    private IEnumerator FillList()
    {
        yield return null;

        System.Collections.Generic.List<ClientServerCommon.TowerConfig.RankReward> rewards = ClientServerCommon.ConfigDatabase.DefaultCfg.TowerConfig.rankRewards;
        for (int i = 0; i < rewards.Count; ++i)
        {
            UIListItemContainer item = rewardPool.AllocateItem().GetComponent<UIListItemContainer>();

            UIElemTowerRankingListReward control = item.gameObject.GetComponent<UIElemTowerRankingListReward>();
            control.SetRankReward(rewards[i]);

            item.Data = control;
            rewardList.InsertItem(item);
        }
    }

    private void OnPickRewardButtonClick(UIButton btn)
    {
        GameContext.RequestSender.Send(new RewardPickRequest());
    }

    public void OnRewardPicked(bool alreadyGot)
    {
        // Both outcomes refresh the button state below; only the tip text differs.
        if (alreadyGot)
        {
            SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), LocalText.GetText("UIPnlTowerRankingListReward_AlreadyGot"));
        }
        else
        {
            SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), LocalText.GetText("UIPnlTowerRankingListReward_RewardGetSuccess"));
        }

        UpdateTowerMiniInfo(SysLocalDataBase.LocalDataBase.LocalPlayer.TowerInfo.MiniInfo);
    }
}

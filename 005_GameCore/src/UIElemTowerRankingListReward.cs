/*
 * Labels one rank reward band and shows up to four of its rewards. The band comes from config as a
 * pair: a start rank plus either an end rank, -1 for a single rank, -2 for a last band, or 0.
 */
using System;
using UnityEngine;
using ClientServerCommon;
using WeldaNix.ClientClass;
using GameCore;

public class UIElemTowerRankingListReward : MonoBehaviour
{
	public SpriteText rankText;
	public UIElemAssetIcon[] rewardIcons;
	public UIBox rankIcon;

	public void SetRankReward(ClientServerCommon.TowerConfig.RankReward rankReward)
	{
		Int32[] rankRewardSectionByStartRank = ClientServerCommon.ConfigDatabase.DefaultCfg.TowerConfig.GetRankRewardSectionByStartRank(rankReward.from);
		// The rank icon is hidden only when the second value is 0, and in that case the text is
		// also cleared.
		this.rankIcon.Hide(rankRewardSectionByStartRank[1] == 0);
		if (rankRewardSectionByStartRank[1] > 0)
		{
			// For example, the pair {4, 10} fills the section text with 4 and 10.
			this.rankText.Text = LocalText.GetText("UIPnlTowerRankingListReward_RankSection", new object[]
			{
				rankRewardSectionByStartRank[0],
				rankRewardSectionByStartRank[1]
			});
		}
		else if (rankRewardSectionByStartRank[1] == -1)
		{
			this.rankText.Text = LocalText.GetText("UIPnlTowerRankingListReward_RankSingle", new object[]
			{
				rankRewardSectionByStartRank[0]
			});
		}
		else if (rankRewardSectionByStartRank[1] == -2)
		{
			this.rankText.Text = LocalText.GetText("UIPnlTowerRankingListReward_RankLast", new object[]
			{
				rankRewardSectionByStartRank[0]
			});
		}
		else
		{
			this.rankText.Text = string.Empty;
		}
		// Always uses exactly four icon slots. With 2 rewards, slots 0 and 1 are filled and slots
		// 2 and 3 are hidden together with their name labels, and rewards beyond the fourth are
		// not shown.
		for (Int32 i = 0; i < 4; i++)
		{
			Boolean flag = i < rankReward.rewards.Count;
			if (flag)
			{
				this.rewardIcons[i].SetData(rankReward.rewards[i].id, rankReward.rewards[i].count);
				this.rewardIcons[i].assetNameLabel.Text = ClientServerCommon.ConfigDatabase.DefaultCfg.AssetDescConfig.GetAssetDescById(rankReward.rewards[i].id).name;
			}
			this.rewardIcons[i].Hide(!flag);
			this.rewardIcons[i].assetNameLabel.Hide(!flag);
		}
	}
}

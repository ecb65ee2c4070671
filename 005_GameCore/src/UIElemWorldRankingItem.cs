/*
 * Fills a world ranking row. One binding shows a value with its share of a total, and the other
 * shows a reward value.
 */
using System;
using ClientServerCommon;
using WeldaNix.ClientClass;
using UnityEngine;
using GameCore;

public class UIElemWorldRankingItem : MonoBehaviour
{
	public SpriteText rankingLvl;
	public SpriteText rankingName;
	public SpriteText rankingValue;
	public SpriteText rankingRewardLabel;

	public void BindRankingWithPercent(PlayerRecord record, Int32 rank, Single total)
	{
		// The local player's row is tinted tan and every other row pure white. The colour is
		// prefixed to each text.
		Color color = (record.PlayerId != SysLocalDataBase.LocalDataBase.LocalPlayer.PlayerId) ? ColorTags.PureWhite : ColorTags.Tan;
		this.rankingLvl.Text = rank.ToString();
		this.rankingName.Text = color + record.PlayerName;
		// The share is Datas[0] / total * 100 with up to two decimals, so 250 out of 1000 shows as
		// "250(25%)".
		this.rankingValue.Text = color + string.Format("{0}({1})", record.Datas[0].ToString(), string.Format("{0:0.##}%", record.Datas[0] / total * 100f));
		// The reward label is optional here, but BindRankingReward writes to it without a check.
		if (this.rankingRewardLabel != null)
		{
			this.rankingRewardLabel.Text = color + record.Datas[1].ToString();
		}
	}

	public void BindRankingReward(PlayerRecord record, Int32 rank)
	{
		this.rankingLvl.Text = rank.ToString();
		this.rankingName.Text = record.PlayerName;
		this.rankingRewardLabel.Text = record.Datas[0].ToString();
	}
}

/*
 * Binds one row of this week's ranking. The local player is highlighted and gets no lineup button,
 * while any other player's id is stored on the button. Datas[1] is formatted as the current floor
 * and Datas[0] is printed as the score.
 */
using System;
using WeldaNix.ClientClass;
using UnityEngine;
using GameCore;

public class UIElemTowerRankingListThisWeek : MonoBehaviour
{
	public SpriteText lineupButtonText;
	public SpriteText playerName;
	public SpriteText playerReachedFloor;
	public SpriteText playerMaxScore;
	public SpriteText playerCurrentRank;
	public UIButton lineupButton;
	public AutoSpriteControlBase itemBg;

	public void BindThisWeekRecord(PlayerRecord record, Int32 rank, Boolean isLocalPlayer)
	{
		UIElemTemplate.Inst.listItemBgTemplate.SetBackground(this.itemBg, isLocalPlayer);
		this.lineupButton.Hide(isLocalPlayer);
		if (!isLocalPlayer)
		{
			this.lineupButtonText.Text = LocalText.GetText("UIPnlTowerRankingListThisWeek_Lineup");
			// The lineup handler reads this id to know which player's lineup to show.
			this.lineupButton.Data = record.PlayerId;
		}
		this.playerName.Text = record.PlayerName;
		this.playerReachedFloor.Text = LocalText.GetText("UIPnlTowerRankingList_CurrentFloor", new object[]
		{
			record.Datas[1]
		});
		this.playerMaxScore.Text = record.Datas[0].ToString();
		this.playerCurrentRank.Text = rank.ToString();
	}
}

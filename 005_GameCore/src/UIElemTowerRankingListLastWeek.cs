/*
 * Binds one row of last week's ranking from a player record. The local player's row gets the
 * highlighted background and no lineup button. Other rows carry the player id on their lineup
 * button. Datas[1] is shown as the reached floor, Datas[0] as the score, and rank as given.
 */
using System;
using WeldaNix.ClientClass;
using UnityEngine;
using GameCore;

public class UIElemTowerRankingListLastWeek : MonoBehaviour
{
	public SpriteText lineupButtonText;
	public SpriteText playerName;
	public SpriteText playerReachedFloor;
	public SpriteText playerMaxScore;
	public SpriteText playerCurrentRank;
	public UIButton lineupButton;
	public AutoSpriteControlBase itemBg;

	public void BindLastWeekRecord(PlayerRecord record, Int32 rank, Boolean isLocalPlayer)
	{
		UIElemTemplate.Inst.listItemBgTemplate.SetBackground(this.itemBg, isLocalPlayer);
		this.lineupButton.Hide(isLocalPlayer);
		if (!isLocalPlayer)
		{
			this.lineupButtonText.Text = LocalText.GetText("UIPnlTowerRankingListThisWeek_Lineup");
			// The button's handler can read this player id to know whose lineup to open.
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

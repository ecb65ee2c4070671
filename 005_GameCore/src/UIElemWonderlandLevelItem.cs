/*
 * Shows a level band's range and marks the band the player's level falls in.
 */
using System;
using ClientServerCommon;
using WeldaNix.ClientClass;
using UnityEngine;
using GameCore;

public class UIElemWonderlandLevelItem : MonoBehaviour
{
	public SpriteText textLevel;
	public UIButton btnLevel;
	public Transform avatarLevel;
	public UIListItemContainer container;

	public void SetLevel(ClientServerCommon.MineConfig.MineSet mineSet, Int32 playerLevel)
	{
		this.textLevel.Text = LocalText.GetText("UIDlgWonderlandLevel_LevelRank", new object[]
		{
			mineSet.levelFrom,
			mineSet.levelTo
		});
		// The button carries the band's lower bound so the click can tell which band was chosen.
		this.btnLevel.Data = mineSet.levelFrom;
		GameObject gameObject = this.avatarLevel.gameObject;
		Boolean active;
		// The marker shows when levelFrom <= playerLevel < levelTo. For a band of 30 to 40, level
		// 39 shows it and level 40 does not.
		if (playerLevel < mineSet.levelFrom)
		{
			active = false;
		}
		else
		{
			active = (playerLevel < mineSet.levelTo);
		}
		gameObject.SetActive(active);
	}
}

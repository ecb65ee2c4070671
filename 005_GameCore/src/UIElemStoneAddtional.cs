/*
 * Fills a fixed set of stone slots from a list of stone entries and hides the slots left over.
 * SetStones walks the list by index, so entry i always lands in slot i of every parallel array.
 * Each shown slot gets the stone id on its icon and on both buttons, plus a localised name and a
 * text built from the percentage and amount.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ClientServerCommon;
using GameCore;

public partial class UIElemStoneAddtional : MonoBehaviour
{
	public UIElemAssetIcon[] iconStones;
	public UIAccButton[] btnStones;
	public UIAccButton[] btnMinusStones;
	public SpriteText[] textStoneNames;
	public SpriteText[] textStoneNums;
	public UIListItemContainer container;

	public sealed class StoneData
	{
		public Int32 StoneId;
		public Int32 Amount;
		public Int32 Percentage;
	}

	/// <summary>
	/// The arrays must hold at least stones.Count slots. For example, 2 stones with 4 icon slots
	/// fill slots 0 and 1 and hide slots 2 and 3.
	/// </summary>
	public void SetStones(List<UIElemStoneAddtional.StoneData> stones)
	{
		// Points the list container back at this element, so list code holding the container can
		// reach it.
		this.container.Data = this;
		for (int i = 0; i < stones.Count; i++)
		{
			UIElemStoneAddtional.StoneData stone = stones[i];
			this.SetStoneHidden(i, false);
			this.iconStones[i].SetData(stone.StoneId);
			this.btnStones[i].Data = stone.StoneId;
			this.btnStones[i].ClickData = stone.StoneId;
			this.btnStones[i].ClickDelegate = OnStoneClick;
			this.btnMinusStones[i].Data = stone.StoneId;
			this.btnMinusStones[i].ClickData = stone.StoneId;
			this.btnMinusStones[i].ClickDelegate = OnMinusStoneClick;
			this.textStoneNames[i].Text = AttributeTextHelper.GetName(stone.StoneId);
			// The format arguments are passed as percentage first and then amount, so the
			// localised string's placeholders must follow that order.
			this.textStoneNums[i].Text = LocalText.GetText("UIElemStoneAddtional_StonePrecentageValue", new object[]
			{
				stone.Percentage,
				stone.Amount
			});
		}
		// Starts right after the last filled slot and runs to the icon array's length, so an empty
		// list hides every slot.
		for (int i = stones.Count; i < this.iconStones.Length; i++)
		{
			this.SetSlotHidden(i, true);
		}
	}

	private void SetStoneHidden(int index, bool hide)
	{
		this.iconStones[index].Hide(hide);
		this.btnMinusStones[index].Hide(!hide);
		this.textStoneNames[index].Hide(hide);
		this.textStoneNums[index].Hide(hide);
	}

	private void SetSlotHidden(int index, bool hide)
	{
		this.iconStones[index].Hide(hide);
		this.btnMinusStones[index].Hide(hide);
		this.textStoneNames[index].Hide(hide);
		this.textStoneNums[index].Hide(hide);
	}
}

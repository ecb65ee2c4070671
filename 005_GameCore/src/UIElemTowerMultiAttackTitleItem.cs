/*
 * Sets a battle result heading from a layer range and picks the win or loss sign.
 */
using System;
using UnityEngine;
using GameCore;

public class UIElemTowerMultiAttackTitleItem : MonoBehaviour
{
	public SpriteText titleLabel;
	public UIBox battleResultSign;

	public void SetTitle(Int32 fromLayer, Int32 toLayer, Boolean won)
	{
		this.titleLabel.Text = LocalText.GetText("UIPnlTowerMultiAttackBattleResult_Title", new object[]
		{
			fromLayer,
			toLayer
		});
		// A win shows box state 0 and a loss shows state 1.
		this.battleResultSign.SetState((!won) ? 1 : 0);
	}
}

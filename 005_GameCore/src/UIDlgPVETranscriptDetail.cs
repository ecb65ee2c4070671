/*
 * Fills the PVE transcript panel from PVE_GamingData: the current level and its points, remaining
 * and total points, steps left, and front and back attribute bonuses as percentages. The
 * skip-battle radio button keeps the same data object, so its click handler can pick the request
 * to send. RefreshTranscript reruns the same fill for new data.
 */
using System;
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using GameCore;

public class UIDlgPVETranscriptDetail : UIModule
{
	public SpriteText titleLabel;
	public SpriteText currLvPVEPoint;
	public SpriteText leftPVEPoint;
	public SpriteText totalPVEPoint;
	public SpriteText leftStep;
	// 奖励属性显示控件
	public SpriteText healthFront;
	public SpriteText attackFront;
	public SpriteText defenseFront;

	public SpriteText healthBack;
	public SpriteText attackBack;
	public SpriteText defenseBack;
	
	// 跳过战斗
	public UIRadioBtn skipBattle;

	public override bool OnShow( _UILayer layer, params System.Object[] values )
	{
		if ( !base.OnShow( layer, values ) )
		{
			return false;
		}

		PVE_GamingData pve_GamingData = values[0] as PVE_GamingData;

		ShowDetail(pve_GamingData);

		return true;
	}
	
	private void ShowDetail(PVE_GamingData gamingData)
	{
		titleLabel.Text = LocalText.GetText("UIPnlPVETranscriptDetail_Title", gamingData.LevelRecordNow.Level);
		currLvPVEPoint.Text = gamingData.LevelRecordNow.PvePoint.ToString();
		leftPVEPoint.Text = gamingData.TotalLeftPvePoint.ToString();
		totalPVEPoint.Text = gamingData.TotalPvePoint.ToString();
		// Steps left is MaxStep minus CurStep, so 10 and 3 show 7.
		leftStep.Text = (gamingData.MaxStep - gamingData.CurStep).ToString();
		
		// Every bonus label is reset to "0" first, so attributes missing from the modifiers, or
		// left over from an earlier refresh, show zero.
		healthFront.Text = "0";
		attackFront.Text = "0";
		defenseFront.Text = "0";
		healthBack.Text = "0";
		attackBack.Text = "0";
		defenseBack.Text = "0";
		
		// Only AttributeType 1, 5 and 6 fill the health, attack and defense labels; other types
		// are skipped, and a repeated type keeps its last value.
		foreach (PVE_PropertyModifier modifer in gamingData.PropertyModifierSetFront.Modifiers)
		{
			switch (modifer.AttributeType)
			{
				case 1:
					// AttributeValue is scaled by 100 and rounded, so 0.25 is passed as 25 to the
					// localized format.
					healthFront.Text = LocalText.GetText("UIPnlPVEAttrAddition_Label_AttrAddition", 
					                                                                    (int)Mathf.Round(modifer.AttributeValue * 100));
					break;
				case 5:
					attackFront.Text = LocalText.GetText("UIPnlPVEAttrAddition_Label_AttrAddition",
					                                                                    (int)Mathf.Round(modifer.AttributeValue * 100));
					break;
				case 6:
					defenseFront.Text = LocalText.GetText("UIPnlPVEAttrAddition_Label_AttrAddition", 
					                                                                       (int)Mathf.Round(modifer.AttributeValue * 100));
					break;
			}
		}

		// Same mapping as the front set, applied to the back labels.
		foreach (PVE_PropertyModifier modifer in gamingData.PropertyModifierSetBack.Modifiers)
		{
            switch (modifer.AttributeType)
			{
				case 1:
					healthBack.Text = LocalText.GetText("UIPnlPVEAttrAddition_Label_AttrAddition", 
					                                                                    (int)Mathf.Round(modifer.AttributeValue * 100));
					break;
				case 5:
					attackBack.Text = LocalText.GetText("UIPnlPVEAttrAddition_Label_AttrAddition",
					                                                                    (int)Mathf.Round(modifer.AttributeValue * 100));
					break;
				case 6:
					defenseBack.Text = LocalText.GetText("UIPnlPVEAttrAddition_Label_AttrAddition",
					                                                                    (int)Mathf.Round(modifer.AttributeValue * 100));
					break;
			}
		}
		
		// OnSkipBattleClick reads the data stored here, so it reflects the last ShowDetail call.
		skipBattle.Data = gamingData;
		skipBattle.Value = gamingData.HideBattle;
	}
	
	private void OnClose( UIButton btn )
	{
	    SysUIEnv.UIManager.HideUIModule(typeof(UIDlgPVETranscriptDetail));
	}
	
	// 跳过战斗
	private void OnSkipBattleClick(UIRadioBtn btn)
	{
		PVE_GamingData preGamingData = btn.Data as PVE_GamingData;
		// HideBattle true sends GridSelectAction(-3) and false sends -2; the value comes from the
		// stored data, not the button's current Value.
		if (preGamingData.HideBattle)
		{
			GameContext.RequestSender.Send(new GridSelectAction(-3));
		}
		else
		{
			GameContext.RequestSender.Send(new GridSelectAction(-2)); 
		}
	}

	// refresh the whole detail for the new state.
	public void RefreshTranscript(PVE_GamingData gamingData)
	{
		ShowDetail(gamingData);
	}
}

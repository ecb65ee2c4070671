/*
 * Shows a post-battle dialog for a special drop and pauses the campaign while it is open. OnShow
 * reads the reward id and story id from its parameters, sets the campaign interrupt flag, and
 * fills the icon and three labels from config and localized text. SetGotoButtonsVisible shows the
 * OK button plus at most one navigation button, chosen by the reward's asset type. OnClickQuit
 * clears the interrupt flag and closes the dialog.
 */
using UnityEngine;
using ClientCommon;
using ClientServerCommon;
using GameCore;

public class UIDlgBattleSpecialReward : UIModule
{
	public UIElemAssetIcon rewardIcon;
	public SpriteText rewardItemLabel;
	public SpriteText rewardStroyLabel;
	public SpriteText rewardDescLabel;
	public UIButton okButton;
	public UIButton gotoEquipOnButton;
	public UIButton gotoArmorOnButton;
	public UIButton gotoDecorationOnButton;
	public UIButton gotoRobButton;
    public UIButton gotoSillButton;
	public UIChildLayoutControl childLayout;
	
	public UIDlgBattleSpecialReward()
	{
	}
	
	public override bool OnShow( _UILayer _layer, params object[] param)
	{
		if(!base.OnShow(_layer, param))
		{
			return false;
		}
		// This flag is set on every successful show and cleared only in OnClickQuit, so the two
		// must stay paired.
		SysLocalDataBase.LocalDataBase.LocalPlayer.CampaignData.InterruptCampaign = true;
		// param[0] must be the reward id and param[1] the story id, both boxed ints, because an
		// unboxing cast of any other type throws.
		int rewardID = (int)param[0];
		int storyID = (int)param[1];
		
		SetGotoButtonsVisible(rewardID);

		rewardIcon.SetData(rewardID);
		
		rewardItemLabel.Text = string.Format(LocalText.GetText("UIPnlBattleResult_SpecialReward"), AttributeTextHelper.GetName(rewardID));
		// The description template is looked up by reward id, then localized with the story's name
		// as its format argument.
		string storyDesc = ConfigDatabase.DefaultCfg.CampaignConfig.GetRewardDescById(rewardID);
		rewardStroyLabel.Text = LocalText.GetText(storyDesc, new object[]{AttributeTextHelper.GetName(storyID)});
		
		rewardDescLabel.Text = AttributeTextHelper.GetSpecialDropDesc(rewardID);
		
		
		return true;
	}
	
	private void SetGotoButtonsVisible(int rewardID)
	{
		
		// Equipment config type 1, 2 or 3 selects the equip, armor or decoration button. For
		// example, an Equip id whose config type is 2 shows only the armor button. Because of
		// short-circuiting, non-equip ids never reach the equipment lookup.
		bool isEquip = IDSeg.ToAssetType(rewardID) == (int)AssetType.Equip
			&& ConfigDatabase.DefaultCfg.EquipmentConfig.GetEquipmentById(rewardID).type == 1;
		bool isArmor =  IDSeg.ToAssetType(rewardID) == (int)AssetType.Equip
			&& ConfigDatabase.DefaultCfg.EquipmentConfig.GetEquipmentById(rewardID).type == 2;
		bool isDecoration = IDSeg.ToAssetType(rewardID) == (int)AssetType.Equip
			&& ConfigDatabase.DefaultCfg.EquipmentConfig.GetEquipmentById(rewardID).type == 3;
		bool isMoney = IDSeg.ToAssetType(rewardID) == (int)AssetType.ItemPackage && ItemConfig._Type.ToItemType(rewardID) == ItemConfig._Type.MONEY;
		bool isPiece = IDSeg.ToAssetType(rewardID) == (int)AssetType.Piece;
		
		// Each asset-type test excludes the others, so besides OK at most one goto button stays
		// visible.
		childLayout.HideChildObject(okButton.gameObject, false);
		childLayout.HideChildObject(gotoEquipOnButton.gameObject, !isEquip);
		childLayout.HideChildObject(gotoArmorOnButton.gameObject, !isArmor);
		childLayout.HideChildObject(gotoDecorationOnButton.gameObject, !isDecoration);
		childLayout.HideChildObject(gotoRobButton.gameObject, !isMoney);
		childLayout.HideChildObject(gotoSillButton.gameObject, !isPiece);
	}

    private void OnClickQuit(UIButton btn)
	{
		// Clears the flag set in OnShow before the dialog is hidden.
		SysLocalDataBase.LocalDataBase.LocalPlayer.CampaignData.InterruptCampaign = false;
		HideSelf();
	}
}

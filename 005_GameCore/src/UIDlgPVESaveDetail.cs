/*
 * Compares the stored history record with the current level record, both points and added
 * attributes, and asks the server whether to save. The save button sends SaveCommand(1); abort and
 * close send SaveCommand(0).
 */
using System;
using WeldaNix;
using WeldaNix.ClientClass;
using GameCore;

public class UIDlgPVESaveDetail : UIModule
{
	public SpriteText historyScoreGet;
	public SpriteText historyAttrAddCount;
	public SpriteText pveScoreGet;
	public SpriteText attrAddCount;

	public override bool OnShow( _UILayer layer, params System.Object[] values )
	{
		if ( !base.OnShow( layer, values ) )
		{
			return false;
		}

		PVE_GamingData gamingData = values[0] as PVE_GamingData;

		ShowPVESaveDetail(gamingData);

		return true;
	}

	private void ShowPVESaveDetail(PVE_GamingData gamingData)
	{
		historyScoreGet.Text = LocalText.GetText("UIDlgPVESaveDetail_Score", gamingData.LevelRecordHistroy.PvePoint);
		historyAttrAddCount.Text = LocalText.GetText("UIDlgPVESaveDetail_GetAttri", gamingData.LevelRecordHistroy.AddAttributeCount);
		pveScoreGet.Text = LocalText.GetText("UIDlgPVESaveDetail_Score", gamingData.LevelRecordNow.PvePoint);
		attrAddCount.Text = LocalText.GetText("UIDlgPVESaveDetail_GetAttri", gamingData.LevelRecordNow.AddAttributeCount);
	}

	/// <summary>
	/// This is the only handler here that hides the dialog; it sends the same SaveCommand(0) as
	/// abort.
	/// </summary>
	private void OnClose( UIButton btn )
	{
		HideSelf();
		
		GameContext.RequestSender.Send(new SaveCommand(0));
	}
	
	/// <summary>
	/// The dialog stays open after sending, since this handler does not hide it.
	/// </summary>
	private void OnSaveClick(UIButton btn)
	{
		GameContext.RequestSender.Send(new SaveCommand(1));
	}
	
	private void OnAbortSavingClick(UIButton btn)
	{
	    GameContext.RequestSender.Send(new SaveCommand(0));	
	}
}

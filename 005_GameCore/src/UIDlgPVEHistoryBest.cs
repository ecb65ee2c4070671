/*
 * Shows the stored best-level record, its PVE points and added attribute count, from the
 * PVE_GamingData passed as values[0]. Close and back only hide the dialog, while sweep sends
 * GridSelectAction(-1) and leaves it open.
 */
using System;
using WeldaNix;
using WeldaNix.ClientClass;
using GameCore;

public class UIDlgPVEHistoryBest : UIModule
{
	public SpriteText pveScoreGet;
	public SpriteText pveAddAttrCount;

	public override bool OnShow( _UILayer layer, params System.Object[] values )
	{
		if ( !base.OnShow( layer, values ) )
		{
			return false;
		}

		// values must hold a PVE_GamingData; an empty array or a value of another type throws once
		// the record is read.
		PVE_GamingData pve_GamingData = values[0] as PVE_GamingData;

		ShowPVEHistoryBestDetail(pve_GamingData);

		return true;
	}
	
	private void ShowPVEHistoryBestDetail(PVE_GamingData gamingData)
	{
		pveScoreGet.Text = LocalText.GetText("UIDlgPVESaveDetail_Score", gamingData.LevelRecordHistroy.PvePoint);
		pveAddAttrCount.Text = LocalText.GetText("UIDlgPVESaveDetail_GetAttri", gamingData.LevelRecordHistroy.AddAttributeCount);
	}

	private void OnClose( UIButton btn )
	{
		HideSelf();
	}
	
	private void OnBackClick(UIButton btn)
	{
		HideSelf();
	}
	
	private void OnSweepClick(UIButton btn)
	{
		// send the choose Level  id for server.
		GameContext.RequestSender.Send(new GridSelectAction(-1));
	}
}

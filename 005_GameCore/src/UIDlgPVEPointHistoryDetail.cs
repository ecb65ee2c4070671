/*
 * Lists PVE points per level in a scroll list, two levels per pooled row, numbered from 1. Hiding
 * the dialog clears the list and scrolls it back to the top, so the next showing starts from an
 * empty list.
 */
using System;
using WeldaNix;
using WeldaNix.ClientClass;
using GameCore;

public class UIDlgPVEPointHistoryDetail : UIModule
{
	public UIScrollList recordList;
	public GameObjectPool recordPool;
	

	public override bool OnShow( _UILayer layer, params System.Object[] values )
	{
		if ( !base.OnShow( layer, values ) )
		{
			return false;
		}

		PVE_GamingData gamingData = values[0] as PVE_GamingData;
			
		DisplayDetailList(gamingData);

		return true;
	}

    public override void OnHide()
    {
        HideDetailList();
        base.OnHide();
    }

    private void HideDetailList()
	{
		recordList.ClearList(false);
		recordList.ScrollListTo(0f);
	}
	
	private void DisplayDetailList( PVE_GamingData gamingData )
	{
		// Null or empty PvePoints leaves the list empty.
		if (gamingData.PvePoints == null ||
		    gamingData.PvePoints.Count <= 0)
		{
			return;
		}
		
		int i = 0;
		// Each row holds entries 2i and 2i+1, labelled i*2+1 and i*2+2; with five points the loop
		// builds rows (1,2) and (3,4), and the odd-count check below adds (5) on its own.
		while (i < gamingData.PvePoints.Count / 2)
		{
			UIListItemContainer container = this.recordPool.AllocateItem().GetComponent <UIListItemContainer>();
			UIElemPVEPointHistoryDetail element = container.GetComponent<UIElemPVEPointHistoryDetail>();	
			element.Refresh(i * 2 + 1, gamingData.PvePoints[i * 2],
			                i * 2 + 2, gamingData.PvePoints[i * 2 + 1]);
			
			recordList.InsertItem( container );
			
			++i;
		}
		
		// An odd count leaves the last entry unpaired, so it is shown through the single-level
		// Refresh overload.
		if (gamingData.PvePoints.Count % 2 == 1)
		{
			UIListItemContainer container = this.recordPool.AllocateItem().GetComponent <UIListItemContainer>();
			UIElemPVEPointHistoryDetail element = container.GetComponent<UIElemPVEPointHistoryDetail>();
			element.Refresh(gamingData.PvePoints.Count, gamingData.PvePoints[gamingData.PvePoints.Count - 1]);
			
			recordList.InsertItem( container );
		}
	}

	private void OnTabClose( UIButton btn )
	{
	    SysUIEnv.UIManager.HideUIModule(typeof(UIDlgPVEPointHistoryDetail));
	}
}

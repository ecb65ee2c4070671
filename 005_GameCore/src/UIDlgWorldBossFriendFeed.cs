/*
 * Shows friend player records passed in as the first argument. OnShow clears the scroll list and
 * starts the FillList coroutine. A frame later, FillList sorts the records, fills pooled ranking
 * rows and shows the no-data label if none were added.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using Protocols;
using ClientCommon;
using ClientClass;
using ClientHelper;

public partial class UIDlgWorldBossFriendFeed : UIModule
{
	public SpriteText noDataMessageLabel;
    public UIScrollList scrollList;
    public GameObjectPool itemPool;
    
	public override bool OnShow(_UILayer layer, params object[] objs)
	{
	    if (!base.OnShow(layer, objs))
	        return false;
        
        ClearList();
        // A non-null argument that is not a List<PlayerRecord> reaches FillList as null, so the
        // list stays empty and the no-data label appears.
        if (objs[0] != null)
	        StartCoroutine("FillList", (objs[0] as List<PlayerRecord>));
        else
            noDataMessageLabel.Hide(false);
        
	    return true;
	}
	
	private void ClearList()
    {
        // Stopping by name cancels a fill left pending by an earlier show, so it cannot add rows
        // after the list is cleared.
        StopCoroutine("FillList");
        scrollList.ClearList(false);
        scrollList.ScrollPosition = 0.0f;
    }	
	
	///填充排行列表
	private IEnumerator FillList(List<PlayerRecord> playerRecords)
	{
        yield return null;  // wait for next frame
        
	    noDataMessageLabel.Hide(true);
	    if (playerRecords != null)
	    {
	        if (playerRecords.Count > 0)
	        {
                // Sorts the caller's list in place, and rank numbers follow this sorted order, so
                // the first row gets rank 1.
                playerRecords.Sort(CompareRecords);
	            for (int i = 0; i < playerRecords.Count; ++i)
	            {
		            UIElemWorldRankingItem item = itemPool.AllocateItem().GetComponent<UIElemWorldRankingItem>();
                    item.BindRankingReward(playerRecords[i], i+1);
		            scrollList.InsertItem(item.gameObject);		
	            }
	        }
	    }
	    
	    if (scrollList.Count <= 0)
	        noDataMessageLabel.Hide(false);
	}
	
	private void OnClickClose(UIButton btn)
	{
	    HideSelf();
	}

}

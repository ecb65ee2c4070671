/*
 * Lets a player pick the guild member who defends one position. Showing the panel sends a
 * JoinDefendRequest for the position, and StartFillList fills rows from player records in a
 * coroutine. Row clicks move the selection held in defenderId, and OK sends that choice for the
 * position before hiding.
 */
using UnityEngine;
using System.Collections;
using Protocols;
using WeldaNix.ClientClass;
using System.Collections.Generic;
using GameCore;

public class UIPnlGuildSelectDefender : UIModule
{
	public UIScrollList itemList;
    public GameObjectPool itemPool;
    public SpriteText emptyTip;
    
    private int defendPosId;
    private int defenderId;
 
    public override bool OnShow(_UILayer layer, params object[] param)
    {
        if (!base.OnShow(layer, param)) return false;

        // param[0] is the position id and param[1] the current defender's player id, both unboxed
        // as ints. The defender id is passed to each row when the list fills.
        defendPosId = (int)param[0];
        defenderId = (int)param[1];
        
        GameContext.RequestSender.Send(new JoinDefendRequest(defendPosId));

        return true;
    }

    public override void OnHide()
    {
        base.OnHide();
        // Clearing the list and zeroing both ids means a reopened panel starts only from the
        // parameters it is given.
        itemList.ClearList(false);
        this.defendPosId = 0;
        this.defenderId = 0;
    }

    public void StartFillList(List<PlayerRecord> playerRecords)
    {
        // Stops a fill still in progress so that two fills do not insert rows into the same list.
        StopCoroutine("FillList");
        StartCoroutine("FillList", playerRecords);
    }
    
    private IEnumerator FillList(List<PlayerRecord> playerRecords)
    {
        // Waits one frame before inserting rows.
        yield return null;
        for (int i = 0; i < playerRecords.Count; i++)
        {
            UIListItemContainer container = this.itemPool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemGuildSelectDefenderItem item = container.gameObject.GetComponent<UIElemGuildSelectDefenderItem>();
            item.Bind(playerRecords[i],this.defenderId);
            container.Data = item;
            this.itemList.InsertItem(container.gameObject);
        }
        // The empty tip is set only after all rows are inserted. A non-empty list gets an empty
        // string.
        this.emptyTip.Text = this.itemList.Count <= 0 ? LocalText.GetText("UIPnlGuildSetDefender_EmptyTip") : string.Empty;
    }
    
    private void OnItemClick(UIButton btn)
    {
        UIElemGuildSelectDefenderItem item = btn.Data as UIElemGuildSelectDefenderItem;
        if (item.isRemoveBtn)
        {
            // The remove entry selects player id 0, which OnOkClick sends to clear the
            // defender.
            SetSelectedItem(0);
        }
        else
        {
            SetSelectedItem(item.PlayerId);
        }
    }

    private void SetSelectedItem(int playerId)
    {
        this.defenderId = playerId;

        for (int i = 0; i < this.itemList.Count; i++)
		{
            UIListItemContainer container = this.itemList.GetItem(i) as UIListItemContainer;
            UIElemGuildSelectDefenderItem item = container.Data as UIElemGuildSelectDefenderItem;
            // Every row receives the new id and updates its own selection state from it.
            item.UpdateSelection(this.defenderId);
		}
    }
    
    private void OnOkClick(UIButton btn)
    {
        // A positive id sets the defender; 0 clears it.
        if (this.defenderId >= 0)
        {
            GameContext.RequestSender.Send(new SetDefenderRequest(this.defendPosId, this.defenderId));
        }
        this.HideSelf();
    }
    
    private void OnCancleClick(UIButton btn)
    {
        this.HideSelf();
    }
}

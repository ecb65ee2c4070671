/*
 * Shows one purchase-reward tier in a list. Bind takes a SinglePurchaseInfo and fills the
 * pick-count labels, the coin icon, the money figure, the reward icons and the claim controls. It
 * keeps the info so the click handler can send a pick request for that tier, so Bind must run
 * before OnGetPickClick.
 */
using UnityEngine;
using System.Collections.Generic;
using WeldaNix;
using WeldaNix.ClientClass;
using WeldaNix.Gfx;
using WeldaNix.ErrorCode;
using ClientServerCommon;
using GameCore;

public class UIElemSinglePurchaseItem : MonoBehaviour
{
    public SpriteText moneyamountLabel;
    public UIButton getrewardLabel;
 
    public SpriteText maxpickcountLabel;
    public SpriteText canpickcountLabel;
    
    public UIChildLayoutControl rewardLayout;
    public List<UIElemAssetIcon> rewardItems;    
    public UIBox getflag;
    public UIBox bgBoard;
    
    public float[] rechargeRegionx;
    public float[] rechargeRegiony;
    public UIBox rechargeCoin;
           
    /// <summary>
    /// Set only by Bind; RefreshRewards and OnGetPickClick read it, so both need Bind to have run
    /// first.
    /// </summary>
    SinglePurchaseInfo singlepurchaseinfo;    
    public SinglePurchaseInfo PurchaseInfo { get { return this.singlepurchaseinfo; } }

    public void Bind(SinglePurchaseInfo singlepurchaseinfo)
    {
        this.singlepurchaseinfo = singlepurchaseinfo;
        this.canpickcountLabel.Text = LocalText.GetText("UIPnlActivitySinglePurchaseTab_CanPickCount", new object[] { this.singlepurchaseinfo.CanPickCount });
        UIElemTemplate.Inst.listItemBgTemplate.SetBackground(bgBoard, this.singlepurchaseinfo.CanPickCount > 0);
        this.maxpickcountLabel.Text = LocalText.GetText("UIPnlActivitySinglePurchaseTab_MaxPickCount", new object[] { this.singlepurchaseinfo.PickedCount, this.singlepurchaseinfo.MaxPickCount });
     
        int selectitem;
        int amount = singlepurchaseinfo.MoneyAmount;
        // Config rechargeType 2 picks coin state 1 and scales the shown amount by exchangeRate;
        // for example, MoneyAmount 60 at rate 10 shows 600. Any other type keeps state 0 and the
        // raw amount. selectitem also indexes both offset arrays, so each needs at least two
        // entries.
        switch (ConfigDatabase.DefaultCfg.AppleGoodConfig.rechargeType)
        {
            case 2:
                selectitem = 1;
                amount = amount * ConfigDatabase.DefaultCfg.AppleGoodConfig.exchangeRate;
                break;
            default:
                selectitem = 0;
                break;                        
        }
        rechargeCoin.SetState(selectitem);        
        rechargeCoin.SetTextOffset(rechargeRegionx[selectitem],rechargeRegiony[selectitem]);
        moneyamountLabel.Text = amount.ToString();
                
        this.RefreshRewards();

        // At or past the pick limit, the claimed flag shows and the claim button hides; below it,
        // the reverse.
        if (this.singlepurchaseinfo.PickedCount >= this.singlepurchaseinfo.MaxPickCount)
        {
            this.getflag.Hide(false);
            this.getrewardLabel.Hide(true);
        }
        else
        {
		    this.getflag.Hide(true);
            this.getrewardLabel.Hide(false);
        }
    }

    void RefreshRewards()
    {
        int unitindex = 0;
        while ((unitindex < rewardItems.Count) && (unitindex < this.singlepurchaseinfo.Rewards.Count))
        {
            this.rewardItems[unitindex].SetData(this.singlepurchaseinfo.Rewards[unitindex].Id, this.singlepurchaseinfo.Rewards[unitindex].Amount);
			this.rewardItems[unitindex].border.Data = this.singlepurchaseinfo.Rewards[unitindex].Id;
			rewardLayout.HideChildObject(rewardLayout.childLayoutControls[unitindex].gameObject, false);
            ++unitindex;
        }

		// Hides the unused slots of a three-slot layout. With two rewards only child 2 is hidden,
		// and with three or more nothing is.
		for (int index = singlepurchaseinfo.Rewards.Count; index < 3; ++index)
		{
			rewardLayout.HideChildObject(rewardLayout.childLayoutControls[index].gameObject, true);
		}
    }
    
    void OnGetPickClick(UIButton btn)
    {
        // Sends the raw MoneyAmount, not the exchange-rate-scaled figure shown in the label.
        GameContext.RequestSender.Send(new GameCore.SinglePurchasePickRequest(
            this.singlepurchaseinfo.MoneyAmount));
    }
}

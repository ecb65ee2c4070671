/*
 * Shows a one-key sweep result from the PVE_GamingData passed as the first show argument. The
 * screen gives the finish level and points earned, the HP, attack and defense modifiers for the
 * front and back sides, and a scroll list of sweep rewards. Every attribute label is reset to "0"
 * first and then overwritten from that side's modifier list. Rewards are added one per frame by a
 * coroutine. Hiding the panel, or showing it again, clears the list and scrolls it back to the
 * top. The claim button sends SweepRewardAction.
 */
using System.Collections;
using System.Collections.Generic;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;
using UnityEngine;
using GameCore;

public class UIPnlPVEOneKeySweepAttributeDetail : UIModule
{
    public SpriteText sweepPVEPointReward;

    /// <summary>
    /// Front-side percentages, filled from DetailFront; the Back fields below are filled from
    /// DetailBack.
    /// </summary>
    public SpriteText attrHPFront;
    public SpriteText attrAPFront;
    public SpriteText attrDPFront;

    public SpriteText attrHPBack;
    public SpriteText attrAPBack;
    public SpriteText attrDPBack;

    public UIScrollList rewardList;
    /// <summary>
    /// Supplies the row objects that FillRewardLists inserts into rewardList.
    /// </summary>
    public GameObjectPool rewardObjPool;

    public override void OnHide()
    {
        Close_OneRewardList();

        base.OnHide();
    }

    private void Close_OneRewardList()
    {
        // Empties the list and returns it to the top so that a new fill does not add to old rows.
        rewardList.ClearList(false);
        rewardList.ScrollListTo(0);
    }

    public override bool OnShow(_UILayer layer, params object[] values)
    {
        if (!base.OnShow(layer, values))
        {
            return false;
        }
        ShowContent(values[0] as PVE_GamingData);
        return true;
    }

    private void ShowContent(PVE_GamingData pve_GamingData)
    {
        // The arguments alternate colour tags and values: the finish level and the sweep points
        // each sit between a key tag and a highlight tag.
        sweepPVEPointReward.Text = LocalText.GetText("UIPnlPVEOneKeySweepAttributeDetail_Label_SweepReward",
           ColorTags.Highlight, 
           ColorTags.Key, 
           pve_GamingData.SweepFinishLevel,
           ColorTags.Highlight,
           ColorTags.Key,
           pve_GamingData.SwepPvePoint,
           ColorTags.Highlight);
        // Resetting first means an attribute type missing from the modifiers shows 0 rather than
        // text left over from an earlier showing.
        attrHPFront.Text = "0";
        attrAPFront.Text = "0";
        attrDPFront.Text = "0";

        attrHPBack.Text = "0";
        attrAPBack.Text = "0";
        attrDPBack.Text = "0";

        foreach (var property in pve_GamingData.DetailFront.Modifiers)
        {
            switch (property.AttributeType)
            {
                case PropertyAffectionType.MaxHP:
                    // AttributeValue is scaled by 100 and rounded, so 0.2 is shown as 20. If a
                    // type appears more than once in the list, the last entry wins.
                    attrHPFront.Text = LocalText.GetText("UIPnlPVEAttrAddition_Label_AttrAddition", (int)Mathf.Round(property.AttributeValue * 100));
                    break;
                case PropertyAffectionType.ATK:
                    attrAPFront.Text = LocalText.GetText("UIPnlPVEAttrAddition_Label_AttrAddition", (int)Mathf.Round(property.AttributeValue * 100));
                    break;
                case PropertyAffectionType.DEF:
                    attrDPFront.Text = LocalText.GetText("UIPnlPVEAttrAddition_Label_AttrAddition", (int)Mathf.Round(property.AttributeValue * 100));
                    break;
            }
        }

        foreach (var property in pve_GamingData.DetailBack.Modifiers)
        {
            switch (property.AttributeType)
            {
                case PropertyAffectionType.MaxHP:
                    attrHPBack.Text = LocalText.GetText("UIPnlPVEAttrAddition_Label_AttrAddition", (int)Mathf.Round(property.AttributeValue * 100));
                    break;
                case PropertyAffectionType.ATK:
                    attrAPBack.Text = LocalText.GetText("UIPnlPVEAttrAddition_Label_AttrAddition", (int)Mathf.Round(property.AttributeValue * 100));
                    break;
                case PropertyAffectionType.DEF:
                    attrDPBack.Text = LocalText.GetText("UIPnlPVEAttrAddition_Label_AttrAddition", (int)Mathf.Round(property.AttributeValue * 100));
                    break;
            }
        }

        // Clears the list before starting the fill so that a second showing does not add to the
        // rows already there.
        this.Close_OneRewardList();
        StartCoroutine("FillRewardLists", pve_GamingData);
    }

    /// <summary>
    /// For each reward pair, first goes to SetData and second to SetCount. The coroutine yields one
    /// frame after each insert, so N rewards take N frames to appear.
    /// </summary>
    IEnumerator FillRewardLists(PVE_GamingData pve_GamingData)
    {
        foreach (var rewardItem in pve_GamingData.SweepRewards)
        {
            UIListItemContainer rewardItemContainer = rewardObjPool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemRewardItem rewardItemElem = rewardItemContainer.gameObject.GetComponent<UIElemRewardItem>();

            rewardItemElem.SetData(rewardItem.first);
            rewardItemElem.SetCount(rewardItem.second);

            rewardList.InsertItem(rewardItemContainer);
            yield return null;
        }
    }

    private void OnGetRewardClick(UIButton btn)
    {
        GameContext.RequestSender.Send(new SweepRewardAction());
    }
}

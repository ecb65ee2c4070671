/*
 * Fills an attribute-boost panel from the PVE_GamingData passed as the first show argument. It
 * shows the battle count, the points earned and the points still spendable, then walks
 * AddAttributes to set each boost's icon, percentage and point cost. The entry at position 0 fills
 * the HP row, position 1 the ATK row and position 2 the DF row. The three click handlers send an
 * AttrAdditionAction carrying that same 0, 1 or 2, so a tapped row matches the list position it
 * was filled from. StopTutorial removes an attached tutorial image if there is one.
 */
using System.Collections.Generic;
using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;
using UnityEngine;
using GameCore;

public class UIPnlPVEAttrAddition : UIModule
{
    public SpriteText pveBattleCount;
    public SpriteText pveScoreGet;
    public SpriteText pveScoreCost;
    public SpriteText pveAdditionHP;
    public SpriteText pveScoreCostHP;
    public SpriteText pveAdditionATK;
    public SpriteText pveScoreCostATK;
    public SpriteText pveAdditonDF;
    public SpriteText pveScoreCostDF;
    public SpriteText pveExtraAdditionOne;
    public SpriteText pveExtraAdditionTwo;
    public SpriteText pveExtraAdditionThree;


    /// <summary>
    /// Icons matched to AddAttributes by list position, so this list needs at least as many
    /// elements as AddAttributes.
    /// </summary>
    public List<UIElemAssetIcon> attrIconBtns;

    /// <summary>
    /// Tutorial image that StopTutorial destroys; when it is null, StopTutorial does nothing.
    /// </summary>
    private GameObject tutorialAttchObj; //新手引导图片


    /// <summary>
    /// Returns false without touching any label when the base class refuses to show; otherwise
    /// values[0] is read as PVE_GamingData.
    /// </summary>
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
        // The localized text is a format template that receives the value colour tag, the count
        // and the key colour tag, so the count sits between the two tags.
        pveBattleCount.Text = string.Format(LocalText.GetText("UIPnlPVEAttrAddition_Label_BattleNum"), ColorTags.Value, pve_GamingData.TotalBattleCount, ColorTags.Key);
        pveScoreGet.Text = LocalText.GetText("UIPnlPVEAttrAddition_Label_GotScore", pve_GamingData.TotalPvePoint);
        pveScoreCost.Text = LocalText.GetText("UIPnlPVEAttrAddition_Label_Cost", pve_GamingData.TotalLeftPvePoint);

        foreach (var attribute in pve_GamingData.AddAttributes)
        {
            // The position found here picks both the icon slot and the label row in the switch
            // below.
            var index = pve_GamingData.AddAttributes.IndexOf(attribute);
            attrIconBtns[index].SetData(attribute.PveBuffId);
            // The three extra labels do not depend on the current attribute, so each pass writes
            // the same text. The sign picks the wording: an AttributeExtra of -5 gives the
            // reduction text, while 0 or more gives the addition text. The conditions on the next
            // two lines are the same test written the other way round.
            pveExtraAdditionOne.Text = LocalText.GetText(pve_GamingData.AttributeExtra >= 0 ? "UIPnlPVEAttrAddition_Label_ExtraAttrAddition" : "UIPnlPVEAttrAddition_Label_ExtraAttrReduction", pve_GamingData.AttributeExtra);

            pveExtraAdditionTwo.Text = LocalText.GetText(pve_GamingData.AttributeExtra < 0 ? "UIPnlPVEAttrAddition_Label_ExtraAttrReduction" : "UIPnlPVEAttrAddition_Label_ExtraAttrAddition", pve_GamingData.AttributeExtra);
            pveExtraAdditionThree.Text = LocalText.GetText(pve_GamingData.AttributeExtra < 0 ? "UIPnlPVEAttrAddition_Label_ExtraAttrReduction" : "UIPnlPVEAttrAddition_Label_ExtraAttrAddition", pve_GamingData.AttributeExtra);

            // Only positions 0, 1 and 2 have label rows.
            switch (index)
            {
                case 0:
                    pveAdditionHP.Text = string.Format(LocalText.GetText("UIPnlPVEAttrAddition_Label_AttrAddition"), attribute.AddPercent);
                    pveScoreCostHP.Text = string.Format(LocalText.GetText("UIPnlPVEAttrAddition_Label_CostScore"), ColorTags.Value, attribute.CostPvePoint, ColorTags.Key);
                    break;
                case 1:
                    pveAdditionATK.Text = string.Format(LocalText.GetText("UIPnlPVEAttrAddition_Label_AttrAddition"), attribute.AddPercent);
                    pveScoreCostATK.Text = string.Format(LocalText.GetText("UIPnlPVEAttrAddition_Label_CostScore"), ColorTags.Value, attribute.CostPvePoint, ColorTags.Key);
                    break;
                case 2:
                    pveAdditonDF.Text = string.Format(LocalText.GetText("UIPnlPVEAttrAddition_Label_AttrAddition"), attribute.AddPercent);
                    pveScoreCostDF.Text = string.Format(LocalText.GetText("UIPnlPVEAttrAddition_Label_CostScore"), ColorTags.Value, attribute.CostPvePoint, ColorTags.Key);
                    break;
            }
        }
    }

    /// <summary>
    /// Index 0 matches the HP row, which is filled from AddAttributes[0]; the ATK and DF handlers
    /// below send 1 and 2 in the same way.
    /// </summary>
    private void OnHPAttrAddition(UIButton btn)
    {
        GameContext.RequestSender.Send(new AttrAdditionAction(0));
    }

    private void OnATKAttrAddition(UIButton btn)
    {
        GameContext.RequestSender.Send(new AttrAdditionAction(1));
    }

    private void OnDFAttrAddition(UIButton btn)
    {
        GameContext.RequestSender.Send(new AttrAdditionAction(2));
    }

    private void StopTutorial()
    {
        if (tutorialAttchObj != null)
        {
            Destroy(tutorialAttchObj);
        }
    }
}

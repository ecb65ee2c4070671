/*
 * Shows the player's previous-day top PVE points, read from the local player record, and the
 * prepare percent from the PVE_GamingData passed as the first show argument. The player then picks
 * one final boost: the health, attack and defense handlers send LastAdditionAction with 0, 1 or 2.
 */
using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;
using UnityEngine;
using GameCore;

public class UIPnlPVELastAddition : UIModule
{
    public SpriteText lastScoreLabel;
    public SpriteText attrAdditionLabel;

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
        lastScoreLabel.Text = LocalText.GetText("UIPnlPVELastAddition_Label_Score", SysLocalDataBase.LocalDataBase.LocalPlayer.PVEData.PVEPlayerData.PrevDayTopPvePoint);
        attrAdditionLabel.Text = LocalText.GetText("UIPnlPVELastAddition_Label_Addition", pve_GamingData.PreparePercent);
    }

    private void OnHealthClick(UIButton btn)
    {
        GameContext.RequestSender.Send(new LastAdditionAction(0));
    }

    private void OnAttackClick(UIButton btn)
    {
        GameContext.RequestSender.Send(new LastAdditionAction(1));
    }

    private void OnDefenseClick(UIButton btn)
    {
        GameContext.RequestSender.Send(new LastAdditionAction(2));
    }

}

/*
 * Fills up to two integration-welfare reward slots from tavern config and the local player's data,
 * handling each slot the same way. A non-null level sets the slot's background, word icon, button
 * data, a colored tip and the already-got marker. A null level hides the slot's visuals. The
 * one-argument overload fills only the first slot.
 */
using UnityEngine;
using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;
using GameCore;

public class UIElemShopScoreWelfare : MonoBehaviour
{
    public UIBox itemBg1AlreadyGot;
    public UIBox itemBg2AlreadyGot;
    public UIElemAssetIcon itemBg1;
    public UIButton btnItem1;
    public UIButton btnItem2;
    public UIElemAssetIcon itemBg2;
    public UIElemAssetIcon itemBg1Icon;
    public UIElemAssetIcon itemBg2Icon;
    public SpriteText itemBg1GetTips;
    public SpriteText itemBg2GetTips;

    public void SetItems(TavernConfig.IntegrationWelfareLevelItem level1, TavernConfig.IntegrationWelfareLevelItem level2)
    {
        if (level1 != null)
        {
            itemBg1.SetSprites(level1.backgroundId);

            // The config item is attached to the button, so whatever reads btnItem1.Data gets this
            // level.
            btnItem1.Data = level1;
            itemBg1Icon.SetSprites(level1.wordId);

            // The level's required total is looked up by needLevel. The tip is prefixed with the
            // string form of a reddish color (1, 0.18, 0.18) when totalIntegration is strictly
            // greater than the player's Integration, and green otherwise, so a player with exactly
            // the total gets green.
            if (ConfigDatabase.DefaultCfg.TavernConfig.GetIntegrationWelfareLevelByLevel(level1.needLevel).totalIntegration > SysLocalDataBase.LocalDataBase.LocalPlayer.Integration)
            {
                itemBg1GetTips.Text = new Color(1f, 0.18f, 0.18f).ToString() + string.Format(LocalText.GetText("UIPnlShopScoreWelfare_AbleToReceive"), ConfigDatabase.DefaultCfg.TavernConfig.GetIntegrationWelfareLevelByLevel(level1.needLevel).title);
            }
            else
            {
                itemBg1GetTips.Text = Color.green.ToString() + string.Format(LocalText.GetText("UIPnlShopScoreWelfare_AbleToReceive"), ConfigDatabase.DefaultCfg.TavernConfig.GetIntegrationWelfareLevelByLevel(level1.needLevel).title);
            }

            // Hide(true) runs when IsPicked is 0, so the marker appears only for a welfare entry
            // already picked; the entry is fetched by level1.id.
            itemBg1AlreadyGot.Hide(SysLocalDataBase.LocalDataBase.LocalPlayer.IntegrationWelfareInfoList.GetIntegrationWelfareInfoById(level1.id).IsPicked == 0);
        }
        else
        {
            // With no level, this slot's background, icon, tip and marker are all hidden.
            itemBg1.Hide(true);
            itemBg1Icon.Hide(true);
            itemBg1GetTips.Hide(true);
            itemBg1AlreadyGot.Hide(true);
        }

        if (level2 != null)
        {
            itemBg2.SetSprites(level2.backgroundId);

            btnItem2.Data = level2;
            itemBg2Icon.SetSprites(level2.wordId);

            if (ConfigDatabase.DefaultCfg.TavernConfig.GetIntegrationWelfareLevelByLevel(level2.needLevel).totalIntegration > SysLocalDataBase.LocalDataBase.LocalPlayer.Integration)
            {
                itemBg2GetTips.Text = new Color(1f, 0.18f, 0.18f).ToString() + string.Format(LocalText.GetText("UIPnlShopScoreWelfare_AbleToReceive"), ConfigDatabase.DefaultCfg.TavernConfig.GetIntegrationWelfareLevelByLevel(level2.needLevel).title);
            }
            else
            {
                itemBg2GetTips.Text = Color.green.ToString() + string.Format(LocalText.GetText("UIPnlShopScoreWelfare_AbleToReceive"), ConfigDatabase.DefaultCfg.TavernConfig.GetIntegrationWelfareLevelByLevel(level2.needLevel).title);
            }

            itemBg2AlreadyGot.Hide(SysLocalDataBase.LocalDataBase.LocalPlayer.IntegrationWelfareInfoList.GetIntegrationWelfareInfoById(level2.id).IsPicked == 0);
        }
        else
        {
            itemBg2.Hide(true);
            itemBg2Icon.Hide(true);
            itemBg2GetTips.Hide(true);
            itemBg2AlreadyGot.Hide(true);
        }
    }
    public void SetItems(TavernConfig.IntegrationWelfareLevelItem level)
    {
        // Passing null sends the second slot down the hiding branch.
        SetItems(level, null);
    }
}

/*
 * Previews one tower floor's boss lineup and rewards. OnShow takes the floor from args[0], titles
 * the panel with its layer and sends a TowerBossRequest for that layer. FillPreview then fills six
 * NPC slots and up to four first-pass reward icons from what it is given, and sets the "already
 * received" marker. The floor field links the two methods, so OnShow must run before FillPreview.
 */
using System.Collections.Generic;
using WeldaNix;
using ClientServerCommon;
using WeldaNix.ClientClass;
using GameCore;

public class UIPnlTowerBossRewardPreview : UIModule
{
    public UIElemAssetIcon[] avatars;
    public UIBox[] avatarTypes;
    public UIElemAssetIcon[] rewards;
    public UIButton btnOK;
    public UIButton btnClose;
    public SpriteText title;
    public SpriteText missionCompletedReward;
    public UIBox firstGetRewardAlreadyGot;

    /// <summary>
    /// Kept from OnShow because FillPreview compares its layer with the player's highest passed
    /// layer.
    /// </summary>
    private ClientServerCommon.TowerConfig.Floor floor;

    public override bool OnShow(_UILayer preLayer, params object[] args)
    {
        if(!base.OnShow(preLayer, args))
            return false;

        floor = args[0] as ClientServerCommon.TowerConfig.Floor;
        title.Text = LocalText.GetText("UIPnlTowerBossRewardPreview_Title", floor.layer);

        GameContext.RequestSender.Send(new TowerBossRequest(floor.layer));

        return true;
    }

    public void FillPreview(List<WeldaNix.ClientClass.NpcInfo> avatarNpcs, WeldaNix.ClientClass.Reward completedReward, WeldaNix.ClientClass.Reward firstPassReward)
    {
        // Only the amount of the first consumable in the completion reward is shown.
        missionCompletedReward.Text = LocalText.GetText("UIPnlTowerBossRewardPreview_MissionCompletedReward", completedReward.Consumable[0].Amount);

        // Each of the six slots takes its icon and name from the NPC id. The type box's state
        // comes from the trait type of the matching avatar config.
        for (int i = 0; i < 6; ++i)
        {
            avatars[i].SetData(avatarNpcs[i].NpcId);
            avatars[i].assetNameLabel.Text = AttributeTextHelper.GetName(avatarNpcs[i].NpcId);
            avatarTypes[i].SetState(ClientServerCommon.ConfigDatabase.DefaultCfg.AvatarConfig.GetAvatarById(avatarNpcs[i].NpcId).traitType);
            avatars[i].Hide(false);
            avatarTypes[i].Hide(false);
        }

        // Consumables beyond the fourth are not shown. With 2 consumables, slots 0 and 1 are
        // filled and slots 2 and 3 are hidden with their labels cleared.
        for (int i = 0; i < 4; ++i)
        {
            if (i < firstPassReward.Consumable.Count)
            {
                rewards[i].SetData(firstPassReward.Consumable[i].Id, firstPassReward.Consumable[i].Amount);
                rewards[i].assetNameLabel.Text = ClientServerCommon.ConfigDatabase.DefaultCfg.AssetDescConfig.GetAssetDescById(firstPassReward.Consumable[i].Id).name;
                rewards[i].Hide(false);
            }
            else
            {
                rewards[i].assetNameLabel.Text = string.Empty;
                rewards[i].Hide(true);
            }
        }

        // 首通奖励
        firstGetRewardAlreadyGot.Hide(SysLocalDataBase.LocalDataBase.LocalPlayer.TowerInfo.MaxPassLayer < floor.layer);
    }

    void OnCloseClick(UIButton btn)
    {
        HideSelf();
    }
}

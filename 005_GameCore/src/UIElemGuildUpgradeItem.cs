/*
 * Fills one guild building row from the guild config and local player data, showing either a
 * max-level sign or the guild-money cost and requirements of the current level. UpdateBuildingInfo
 * stores the type and passes the current level's config to SetUpgradeLevel below TopLevel.
 * RefreshIfSameType reruns it only for a matching type, so a change can be sent to every row.
 */
using UnityEngine;
using ClientServerCommon;

public class UIElemGuildUpgradeItem : MonoBehaviour 
{
    [AutoAssign] public UIElemAssetIcon buildingIcon;
    [AutoAssign] public SpriteText buildingNameLabel;
    [AutoAssign] public SpriteText buildingLevelLabel;
    [AutoAssign] public SpriteText upgradeGuildMoneyReq;
    [AutoAssign] public SpriteText upgradeReqLabel;
    [AutoAssign] public UIButton buildingDetail;

    [AutoAssign] public UIBox maxLevelSign;
    [AutoAssign] public UIButton iconBtn;
    [AutoAssign] public UIBox guildMoney;
    /// <summary>
    /// Set by UpdateBuildingInfo and compared by RefreshIfSameType; it stays 0 until the first
    /// update.
    /// </summary>
    private int buildingType;

    public bool UpdateBuildingInfo(int buildingType)
    {
        this.buildingType = buildingType;
        GuildConfig.Building buildingConfig = ConfigDatabase.DefaultCfg.GuildConfig.guildBuildingConfig.GetGuildBuildingByType(buildingType);

        iconBtn.Data = buildingType;
        // The detail button is hidden if the player's guild role lacks right 2 or if the guild's
        // recorded level for this building is at or above TopLevel; either condition alone hides
        // it.
        buildingDetail.Hide(!ConfigDatabase.DefaultCfg.GuildConfig.guildRoleConfig.
        GetGuildRoleById(SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.MiniInfo.RoleId).HasRight(2)
        || SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo.GetBuildingLevelByBuildingType(this.buildingType) >= 
        buildingConfig.TopLevel);

        if (!buildingDetail.HasInited())
            buildingDetail.Data = this.buildingType;

        buildingNameLabel.Text = buildingConfig.name;

        // 获取当前建筑等级
        int curLevel = SysLocalDataBase.LocalDataBase.GetBuildingLevel(buildingConfig.type);
        buildingLevelLabel.Text = GameCore.LocalText.GetText("UIElemGuildUpgradeItem_BuildingInfo", curLevel);
        buildingIcon.SetData(buildingConfig.GetIconId(curLevel));

        // At TopLevel, for example level 5 of 5, both texts are cleared and the money icon is
        // hidden instead of calling SetUpgradeLevel.
        if (curLevel >= buildingConfig.TopLevel)
        {
            maxLevelSign.Hide(false);
            upgradeGuildMoneyReq.Text = string.Empty;
            upgradeReqLabel.Text = string.Empty;
            guildMoney.Hide(true);
        }
        else
            SetUpgradeLevel(buildingConfig.GetGuildBuildingLevelByLevel(curLevel));

        return true;
    }

    public void SetUpgradeLevel(GuildConfig.BuildingLevel buildingLevelConfig)
    {
        maxLevelSign.Hide(true);

        // A null config clears the fields like the max-level branch does, but maxLevelSign stays
        // hidden.
        if (buildingLevelConfig == null)
        {
            upgradeGuildMoneyReq.Text = string.Empty;
            upgradeReqLabel.Text = string.Empty;
            guildMoney.Hide(true);
            
        }
        else
        {
            upgradeGuildMoneyReq.Text = buildingLevelConfig.guildMoneyCost.ToString();
            guildMoney.Hide(false);
            // The cost text is assigned first so TotalWidth reflects it. The icon's x becomes
            // minus that width, so a wider cost pushes it further left.
            guildMoney.CachedTransform.localPosition = new Vector3(-upgradeGuildMoneyReq.TotalWidth, guildMoney.CachedTransform.localPosition.y, guildMoney.CachedTransform.localPosition.z);

            if (buildingLevelConfig.upgradeRequirements == null
                || buildingLevelConfig.upgradeRequirements.Count <= 0)
            {
                upgradeReqLabel.Text = string.Empty;
                return;
            }

            string reqConent = string.Empty;
            for (int i = 0; i < buildingLevelConfig.upgradeRequirements.Count; ++i)
                reqConent += GameCore.LocalText.GetText(GameCore.LocalText.GetText("UIGuildRequirement_Title"), buildingLevelConfig.upgradeRequirements[i]);
            upgradeReqLabel.Text = GameCore.LocalText.GetText("UIElemGuildUpgradeItem_UpgradeRequirement", reqConent);
        }
    }

    public void RefreshIfSameType(int buildingType)
    {
        if (this.buildingType != buildingType)
            return;

        UpdateBuildingInfo(buildingType);
    }

};

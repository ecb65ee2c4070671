public partial class UIPnlPlayerInfos
{
    /// <summary>
    /// The condition of the module shown with this panel: guild scene, avatar info, melting,
    /// campaign map or skill info; otherwise Normal.
    /// </summary>
    private Condition SearchCondition()
    {
        if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlGuildScene)))
            return Condition.GuildContribution;
        if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlAvatarInfo)))
            return Condition.AvatarInformation;
        if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlDismantling)))
            return Condition.MergeRefining;
        if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlCampaignScene)))
            return Condition.StageMap;
        if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlSkillInfo)))
            return Condition.SkillUpgrade;
        return Condition.Normal;
    }
}

using WeldaNix.ClientClass;

public partial class UIPnlAvatarLevelUpTab
{
    /// <summary>
    /// Shows the level-up of the avatar given (or named by its guid).
    /// </summary>
    public override bool OnShow(_UILayer layer, params object[] args)
    {
        if (!base.OnShow(layer, args))
            return false;
        avatarLocalData = args[0] as Avatar ?? SysLocalDataBase.LocalDataBase.LocalPlayer.SearchAvatar(args[0] as string);
        UpdateLvUpInfo();
        return true;
    }
}

using ClientServerCommon;
using GameCore;
using WeldaNix.ClientClass;

public partial class UIPnlAvatarBreakThroughTab
{
    /// <summary>
    /// Shows the breakthrough of the avatar given (or named by its guid).
    /// </summary>
    public override bool OnShow(_UILayer layer, params object[] args)
    {
        if (!base.OnShow(layer, args))
            return false;
        avatarLocalData = args[0] as Avatar ?? SysLocalDataBase.LocalDataBase.LocalPlayer.SearchAvatar(args[0] as string);
        ShowWindowByType();
        return true;
    }

    /// <summary>
    /// After a breakthrough: the avatar as it was against the avatar now, with its first skill, or
    /// its default skill when it uses none.
    /// </summary>
    public void ShowBreakThroughResult(Avatar preAvatar, int oriAttrPoint)
    {
        Skill skill = SysLocalDataBase.LocalDataBase.LocalPlayer.Skills.Find(s => s.AvatarGUID == avatarLocalData.Guid)
            ?? new Skill { ResourceId = ConfigDatabase.DefaultCfg.AvatarConfig.GetAvatarById(avatarLocalData.ResourceId).avatarDefaultSkillId, LevelAttrib = new LevelAttrib { Level = 1 } };
        ShowBreakThroughResult(preAvatar, avatarLocalData, skill, skill, oriAttrPoint);
    }
}

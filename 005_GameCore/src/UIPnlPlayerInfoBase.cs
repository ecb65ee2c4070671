using WeldaNix.ClientClass;

/// <summary>
/// Base of the panels that show the local player's information.
/// </summary>
public class UIPnlPlayerInfoBase : UIModule
{
    public SpriteText playerName;
    public SpriteText playerLevel;

    public override bool OnShow(_UILayer layer, params object[] args)
    {
        if (!base.OnShow(layer, args))
            return false;

        Player player = SysLocalDataBase.LocalDataBase.LocalPlayer;
        playerName.Text = player.Name;
        playerLevel.Text = player.LevelAttrib.Level.ToString();
        return true;
    }
}

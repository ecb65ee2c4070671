using WeldaNix.ClientClass;

/// <summary>
/// Base of the panels that show a player's information: the player handed to OnShow as args[0].
/// </summary>
public class UIPnlPlayerInfoBase : UIModule
{
    public SpriteText playerName;
    public SpriteText playerLevel;

    protected Player player;

    public override bool OnShow(_UILayer layer, params object[] args)
    {
        if (!base.OnShow(layer, args))
            return false;

        player = args[0] as Player;
        playerName.Text = player.Name;
        playerLevel.Text = player.LevelAttrib.Level.ToString();
        return true;
    }
}

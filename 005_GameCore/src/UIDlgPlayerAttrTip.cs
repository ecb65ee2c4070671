/// <summary>
/// The tip with the player's attributes.
/// </summary>
public class UIDlgPlayerAttrTip : UIModule
{
}

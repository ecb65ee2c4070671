/// <summary>
/// The tip with the player's attributes: the player handed to it, shown as the player info panels show one.
/// </summary>
public class UIDlgPlayerAttrTip : UIPnlPlayerInfoBase
{
}

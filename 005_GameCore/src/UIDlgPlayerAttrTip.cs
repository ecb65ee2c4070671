/// <summary>
/// The tip with the local player's attributes, shown as the player info panels show them.
/// </summary>
public class UIDlgPlayerAttrTip : UIPnlPlayerInfoBase
{
}

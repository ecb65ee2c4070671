/// <summary>
/// Base of the panels that show the local player's information.
/// </summary>
public class UIPnlPlayerInfoBase : UIModule
{
}

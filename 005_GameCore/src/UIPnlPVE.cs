/// <summary>
/// The dungeon panel.
/// </summary>
public class UIPnlPVE : UIModule
{
}

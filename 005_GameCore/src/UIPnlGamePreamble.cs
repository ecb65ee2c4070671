/// <summary>
/// The preamble shown while the game data loads.
/// </summary>
public class UIPnlGamePreamble : UIModule
{
}

/// <summary>
/// The background of the login screens.
/// </summary>
public class UIPnlLoginBackground : UIModule
{
}

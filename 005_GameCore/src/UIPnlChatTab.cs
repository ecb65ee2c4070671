/// <summary>
/// The chat panel.
/// </summary>
public class UIPnlChatTab : UIModule
{
}

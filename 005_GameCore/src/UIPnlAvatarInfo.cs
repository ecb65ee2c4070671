using WeldaNix.ClientClass;

/// <summary>
/// The avatar detail panel; its opener passes an OnSelected callback to follow a selection made
/// here.
/// </summary>
public class UIPnlAvatarInfo : UIModule
{
	public delegate void OnSelected(Avatar avatar);
}

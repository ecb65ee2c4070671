using GameCore;

/// <summary>
/// Base of the activity tabs that exchange items; each tab names the activity holding its exchanges.
/// </summary>
public abstract class UIPnlActivityExchangeTab : UIModule
{
	public abstract BasicActivity GetExchangeData();
}

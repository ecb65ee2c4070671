/// <summary>
/// The reward panel of the server opening days.
/// </summary>
public class UIPnlStartServerReward : UIModule
{
}

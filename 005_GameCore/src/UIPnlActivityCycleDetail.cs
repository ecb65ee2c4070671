/// <summary>
/// The details of a cycle activity.
/// </summary>
public class UIPnlActivityCycleDetail : UIModule
{
}

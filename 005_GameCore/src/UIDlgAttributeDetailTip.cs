/// <summary>
/// The tip with an avatar's attribute details.
/// </summary>
public class UIDlgAttributeDetailTip : UIModule
{
}

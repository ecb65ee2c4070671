/// <summary>
/// A message box.
/// </summary>
public class UIDlgMessage : UIModule
{
}

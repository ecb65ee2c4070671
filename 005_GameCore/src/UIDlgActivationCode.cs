/// <summary>
/// The activation code dialog.
/// </summary>
public class UIDlgActivationCode : UIModule
{
}

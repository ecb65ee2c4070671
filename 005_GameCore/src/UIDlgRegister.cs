/// <summary>
/// The dialog the login state shows: the login dialog with its account and password.
/// </summary>
public class UIDlgRegister : UIDlgLogin
{
}

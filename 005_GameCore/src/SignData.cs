namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The player's sign-in state.
	/// </summary>
	public class SignData
	{
	}
}

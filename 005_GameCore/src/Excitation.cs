namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One excitation of the world boss battle.
	/// </summary>
	public class Excitation
	{
	}
}

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// Quick counts of the taverns.
	/// </summary>
	public class TavernQuick
	{
	}
}

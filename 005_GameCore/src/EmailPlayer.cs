namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One mail to the player.
	/// </summary>
	public class EmailPlayer
	{
	}
}

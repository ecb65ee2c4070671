namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One dungeon of a campaign.
	/// </summary>
	public class Dungeon
	{
	}
}

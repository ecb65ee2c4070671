namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One NPC of a tower floor.
	/// </summary>
	public class NpcInfo
	{
		public int NpcId { get; set; }
	}
}

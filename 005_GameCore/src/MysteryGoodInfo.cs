namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One good of a mystery shop and whether the player bought it.
	/// </summary>
	public class MysteryGoodInfo
	{
		public int MysteryGoodId { get; set; }
		public bool Bought { get; set; }
	}
}

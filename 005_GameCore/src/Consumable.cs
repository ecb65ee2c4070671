namespace WeldaNix.ClientClass
{
	/// <summary>
	/// A stack of one consumable item the player holds.
	/// </summary>
	public class Consumable
	{
		public int Id { get; set; }
		public int Amount { get; set; }
	}
}

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// A stack of one consumable item the player holds.
	/// </summary>
	public class Consumable
	{
		public int Id { get; set; }
		public int Amount { get; set; }

		public static Consumable From(com.weldanix.corgi.protocol.Consumable c)
		{
			return new Consumable { Id = c.id, Amount = c.amount };
		}
	}
}

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// A stamina pool: its current points and maximum.
	/// </summary>
	public class Stamina
	{
		public Amount Point { get; set; } = new Amount();
		public int MaxPoint { get; set; }
		public class Amount { public int Value { get; set; } }
	}
}

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One accumulated top-up or spend step.
	/// </summary>
	public class Accumulate
	{
		public int Money { get; set; }
	}
}

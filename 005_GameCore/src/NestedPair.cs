namespace WeldaNix.ClientClass
{
	/// <summary>
	/// A pair of two values.
	/// </summary>
	public class NestedPair<T1, T2>
	{
		public T1 first { get; set; }
		public T2 second { get; set; }
	}
}

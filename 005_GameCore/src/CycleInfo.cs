namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The current cycle of a periodic activity.
	/// </summary>
	public class CycleInfo
	{
		public int CurrentCycle { get; set; }
	}
}

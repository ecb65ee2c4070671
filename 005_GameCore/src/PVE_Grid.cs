namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One grid of the PVE chess board.
	/// </summary>
	public class PVE_Grid
	{
		public int Grid_type { get; set; }
		public int ResourceId { get; set; }
	}
}

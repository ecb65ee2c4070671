namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One attribute bonus the PVE game offers.
	/// </summary>
	public class PVE_AddAttributeDesc
	{
		public int PveBuffId { get; set; }
		public int AddPercent { get; set; }
		public int CostPvePoint { get; set; }
	}
}

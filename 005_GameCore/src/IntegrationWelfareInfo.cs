namespace WeldaNix.ClientClass
{
	/// <summary>
	/// Whether one integration welfare level was picked (0 means picked).
	/// </summary>
	public class IntegrationWelfareInfo
	{
		public int Id { get; set; }
		public int IsPicked { get; set; }
	}
}

using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One single-purchase tier with its rewards and pick counts.
	/// </summary>
	public class SinglePurchaseInfo
	{
		public int MoneyAmount { get; set; }
		public int CanPickCount { get; set; }
		public int PickedCount { get; set; }
		public int MaxPickCount { get; set; }
		public List<Consumable> Rewards { get; set; } = new List<Consumable>();
	}
}

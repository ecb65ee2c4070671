using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One exchange of an activity.
	/// </summary>
	public class Exchange
	{
		public int ExchangeId { get; set; }
		// What the player gives, and what the player gets for it.
		public List<Consumable> Costs { get; set; } = new List<Consumable>();
		public List<Consumable> Rewards { get; set; } = new List<Consumable>();
		public int LeftCount { get; set; }
	}
}

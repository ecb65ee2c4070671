using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// What the player received: consumables, and the keys of the experience and gold entries in reward lists.
	/// </summary>
	public class Reward
	{
		public const string EXP = "EXP";
		public const string GOLD = "GOLD";
		public List<Consumable> Consumable { get; set; } = new List<Consumable>();
	}
}

/*
 * Holds one timed welfare reward: its close time, its text, the good id to claim and the
 * consumables it grants.
 */
using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One timed welfare reward.
	/// </summary>
	public class JiangHuWelfareInfo
	{
		public long CloseTime { get; set; }
		public string Description { get; set; }
		public int ClaimGoodId { get; set; }
		public List<Consumable> Consumables { get; set; } = new List<Consumable>();
	}
}

using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One mystery shop with its goods, refresh counts and next automatic refresh (server milliseconds).
	/// </summary>
	public class MysteryShopInfo
	{
		public int FreeTimes { get; set; }
		public int NotFreeTimes { get; set; }
		public long NextChangeTime { get; set; }
		public List<MysteryGoodInfo> Goods { get; set; } = new List<MysteryGoodInfo>();
	}
}

using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The mines the player can see, shown MINES_PER_PAGE to a page.
	/// </summary>
	public class MineData
	{
		public readonly int MINES_PER_PAGE = 6;
		public List<MineInfo> MineInfos { get; set; } = new List<MineInfo>();
		public MineInfo GetMineInfoById(int mineId) { return MineInfos.Find(m => m.MineId == mineId); }
	}
}

using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The player's state at every tavern.
	/// </summary>
	public class TavernInfoList
	{
		public List<TavernInfo> TavernInfos { get; set; } = new List<TavernInfo>();
		public TavernInfo GetTavernInfoById(int id) { return TavernInfos.Find(t => t.Id == id); }
	}
}

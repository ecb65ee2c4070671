using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The areas the account server listed and the one selected.
	/// </summary>
	public class LocalAreaData
	{
		public Area CurSelArea { get; set; }
		public List<Area> AreaList { get; set; } = new List<Area>();
	}
}

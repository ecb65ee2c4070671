using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The PVE rankings.
	/// </summary>
	public class PVE_Rank
	{
		public List<PlayerRecord> Rank6s { get; set; } = new List<PlayerRecord>();
	}
}

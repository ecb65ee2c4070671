using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The record of one combat.
	/// </summary>
	public class CombatRecord
	{
		public List<TeamRecord> TeamRecords { get; set; } = new List<TeamRecord>();
	}
}

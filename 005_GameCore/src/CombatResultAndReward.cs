using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The result of a battle with its records and reward.
	/// </summary>
	public class CombatResultAndReward
	{
		public List<BattleRecord> BattleRecords { get; set; } = new List<BattleRecord>();
	}
}

using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The rewards for passing PVE levels.
	/// </summary>
	public class PVE_ThroughLevelReward
	{
		public List<NestedPair<object, int>> Rewards { get; set; } = new List<NestedPair<object, int>>();
	}
}

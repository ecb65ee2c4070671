using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The level, points, rewards and attribute bonuses reached in one PVE game.
	/// </summary>
	public class PVE_LevelRecord
	{
		public int Level { get; set; }
		public int PvePoint { get; set; }
		public int AddAttributeCount { get; set; }
		public List<NestedPair<object, int>> RewardItems { get; set; } = new List<NestedPair<object, int>>();
	}
}

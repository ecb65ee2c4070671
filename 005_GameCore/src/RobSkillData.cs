using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The skill fragments the player robbed.
	/// </summary>
	public class RobSkillData
	{
		public List<Consumable> Fragments { get; set; } = new List<Consumable>();
	}
}

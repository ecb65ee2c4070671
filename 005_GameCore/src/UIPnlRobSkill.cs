using System.Collections.Generic;

/// <summary>
/// The skill robbing panel.
/// </summary>
public class UIPnlRobSkill : UIModule
{
	/// <summary>
	/// A skill to rob and the scroll fragments of it already held.
	/// </summary>
	public class RobSkillEntry
	{
		public int SkillId;
		public List<int> Fragments = new List<int>();
	}
}

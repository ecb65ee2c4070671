using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// A set of PVE attribute changes.
	/// </summary>
	public class PVE_PropertyModifierSet
	{
		public List<PVE_PropertyModifier> Modifiers { get; set; } = new List<PVE_PropertyModifier>();
	}
}

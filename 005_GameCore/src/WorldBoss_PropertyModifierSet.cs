namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The world boss attribute changes.
	/// </summary>
	public class WorldBoss_PropertyModifierSet
	{
	}
}

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One attribute change in the PVE game.
	/// </summary>
	public class PVE_PropertyModifier
	{
		public int AttributeType { get; set; }
		public float AttributeValue { get; set; }
	}
}

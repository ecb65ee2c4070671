namespace ClientServerCommon
{
	// The attribute types of avatars, as numbered in the configs (GrowthAttribute.type, PropertyModifier.attributeType).
	public enum AttributeType
	{
		Unknown = 0,
		Health = 1,
		Attack = 5,
		Defense = 6,
	}
}

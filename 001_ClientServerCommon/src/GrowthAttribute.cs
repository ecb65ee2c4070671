/*
 * A linear growth curve for one attribute type.
 */
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class GrowthAttribute : IExtensible
	{
		[ProtoMember(1)]
		public int type { get; set; }
		[ProtoMember(2)]
		public float baseValue { get; set; }
		[ProtoMember(3)]
		public float deltaValue { get; set; }

		// Level 1 gives baseValue; each further level adds deltaValue.
		public float GetValue(int level)
		{
			// Example: baseValue 10, deltaValue 2.5 and level 4 give 10 + 2.5 × 3 = 17.5. Level 0
			// gives 7.5, which is below the base.
			return baseValue + deltaValue * (level - 1);
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Protobuf contract for one property change: type codes, an attribute value, a color and an
 * ability flag. CopyFrom builds a member-by-member copy, and _ValueModifyType registers names for
 * the modify type codes. Fields not declared here are kept in the extension object, so they
 * survive a read and a write.
 */
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class PropertyModifier : IExtensible
	{
		[ProtoMember(1)]
		public int type { get; set; }
		[ProtoMember(2)]
		public int modifyType { get; set; }
		[ProtoMember(3)]
		public int attributeType { get; set; }
		[ProtoMember(4)]
		public float attributeValue { get; set; }
		[ProtoMember(5)]
		public color color { get; set; }
		[ProtoMember(6)]
		public int abilityType { get; set; }
		[ProtoMember(7)]
		public bool abilityValue { get; set; }

		/// <summary>
		/// Copies only the seven contract members, so the extension data of other is not carried
		/// over; a null other throws on the first member access.
		/// </summary>
		public static PropertyModifier CopyFrom(PropertyModifier other)
		{
			return new PropertyModifier { type = other.type, modifyType = other.modifyType, attributeType = other.attributeType, attributeValue = other.attributeValue,
				color = other.color, abilityType = other.abilityType, abilityValue = other.abilityValue };
		}

		public class _ValueModifyType : TypeNameContainer<_ValueModifyType>
		{
			public const int Unknown = 0;
			public const int Value = 2;
			public const int Percentage = 3;

			/// <summary>
			/// The &amp;= runs both registrations even after one fails and yields false if either
			/// failed; Unknown (0) is given no name.
			/// </summary>
			public static bool Initialize()
			{
				bool bResult = true;
				bResult &= RegisterType(@"Value", Value);
				bResult &= RegisterType(@"Percentage", Percentage);
				return bResult;
			}
		}

		/// <summary>
		/// Holds fields protobuf-net read but could not map, so they are written back out;
		/// Extensible.GetExtensionObject creates it only when createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * A protobuf condition of three ints: a condition type, a comparison kind and the value to compare
 * against; nothing here interprets them.
 */
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class Condition : IExtensible
	{
		[ProtoMember(1)]
		public int type { get; set; }
		[ProtoMember(2)]
		public int compareType { get; set; }
		[ProtoMember(3)]
		public int compareValue { get; set; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

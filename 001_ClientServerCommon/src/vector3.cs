/*
 * Protobuf-net contract for a 3-D float vector under tags 1 to 3, keeping unknown fields in its
 * extension object.
 */
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class vector3 : IExtensible
	{
		[ProtoMember(1)]
		public float x { get; set; }
		[ProtoMember(2)]
		public float y { get; set; }
		[ProtoMember(3)]
		public float z { get; set; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

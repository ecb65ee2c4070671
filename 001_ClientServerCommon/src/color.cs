/*
 * Protobuf-net contract for an RGBA colour as four floats under tags 1 to 4, with an extension
 * object that keeps any further encoded fields.
 */
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class color : IExtensible
	{
		[ProtoMember(1)]
		public float r { get; set; }
		[ProtoMember(2)]
		public float g { get; set; }
		[ProtoMember(3)]
		public float b { get; set; }
		[ProtoMember(4)]
		public float a { get; set; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * A protobuf pair of an attribute type number and a double value; fields the contract does not
 * declare are kept in extensionObject.
 */
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class Attribute : IExtensible
	{
		[ProtoMember(1)]
		public int type { get; set; }
		[ProtoMember(2)]
		public double value { get; set; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

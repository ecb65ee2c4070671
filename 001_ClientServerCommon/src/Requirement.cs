/*
 * Memberless protobuf contract; every field it receives is kept in extension storage and written
 * back unchanged.
 */
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class Requirement : IExtensible
	{

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * A protobuf message holding the server IP as text and a port; when the fields are absent, the IP
 * is an empty string and the port is zero.
 */
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class ClientConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public string serverIP { get; set; } = "";
		[ProtoMember(2)]
		public int serverPort { get; set; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Dialogue settings as a Configuration with two nested protobuf contracts. None of the three
 * declares a [ProtoMember] property, so LoadMembersFromXml sets nothing on them, and protobuf-net
 * keeps any fields it reads in each type's extension object.
 */
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class DialogueConfig : Configuration, IExtensible
	{

		[ProtoContract]
		public class DialogueSet : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Dialogues : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

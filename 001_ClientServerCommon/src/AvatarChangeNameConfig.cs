/*
 * A Configuration contract with a nested AvatarIdName contract; neither declares protobuf members,
 * so all decoded fields go to their extension objects.
 */
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class AvatarChangeNameConfig : Configuration, IExtensible
	{

		[ProtoContract]
		public class AvatarIdName : IExtensible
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

/*
 * A protobuf-net contract with no declared fields and an empty nested Desc; both keep every
 * encoded field in their IExtensible extension objects, so data round-trips unread.
 */
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class UcVipConfig : Configuration, IExtensible
	{

		[ProtoContract]
		public class Desc : IExtensible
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

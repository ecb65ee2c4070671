/*
 * Protobuf configuration where neither the root nor its nested StartServerReward declares members;
 * both keep any received fields in extension storage so they survive a read and a write.
 */
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class StartServerRewardConfig : Configuration, IExtensible
	{

		[ProtoContract]
		public class StartServerReward : IExtensible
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

/*
 * Declares a Configuration type with nested Avatar, Component and Part contracts. None of them has
 * protobuf members, so a decoded message keeps all its fields only as extension data.
 */
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class AvatarAssetConfig : Configuration, IExtensible
	{

		[ProtoContract]
		public class Avatar : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Component : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Part : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Belongs to the outer message; each nested class keeps its own extension object.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Protobuf configuration with three nested contracts, none of them declaring members, and no root
 * member that holds them. Its data passes through only as protobuf-net extension fields, kept on
 * read and written back unchanged.
 */
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class StoneConfig : Configuration, IExtensible
	{

		[ProtoContract]
		public class Stone : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class StoneLevelFactor : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class StoneTypeFactor : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Extension storage for the root, created on first request with createIfMissing.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Holds asset descriptions (id, name, desc) decoded by protobuf and finds one by id with a linear
 * scan.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class AssetDescConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<AssetDesc> assetDescs { get { return _assetDescs; } }
		private readonly List<AssetDesc> _assetDescs = new List<AssetDesc>();

		public AssetDesc GetAssetDescById(int id)
		{
			// Returns the first match, so a later entry with a duplicate id is never returned. The
			// result is null when no id matches, and callers must check for that.
			foreach (var item in assetDescs)
				if (item.id == id)
					return item;
			return null;
		}

		[ProtoContract]
		public class AssetDesc : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			[ProtoMember(2)]
			public string name { get; set; } = "";
			[ProtoMember(3)]
			public string desc { get; set; } = "";

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

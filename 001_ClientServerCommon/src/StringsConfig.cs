/*
 * Protobuf configuration of text strings grouped in blocks of key and value pairs. After
 * deserialization, ConstructLogicData must run to fill key_ValueMap; GetString reads only that
 * map, so before that call every lookup returns null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class StringsConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<Block> blocks { get { return _blocks; } }
		private readonly List<Block> _blocks = new List<Block>();

		/// <summary>
		/// Not serialized; filled by ConstructLogicData. A second call adds nothing new, because
		/// keys already present are skipped.
		/// </summary>
		private readonly Dictionary<string, string> key_ValueMap = new Dictionary<string, string>();

		// Indexes the texts of every block by key; the first of a repeated key wins.
		public override void ConstructLogicData(ConfigDatabase cfgDB, int fileFormat)
		{
			// The base class work runs before the map is filled.
			base.ConstructLogicData(cfgDB, fileFormat);
			// Example: block A holding k=1 and block B holding k=2 give k mapped to 1, since the
			// second k is skipped.
			foreach (var block in blocks)
				foreach (var keyValue in block.keyValues)
					if (!key_ValueMap.ContainsKey(keyValue.key))
						key_ValueMap.Add(keyValue.key, keyValue.value);
		}

		// The text of key; null when it is missing.
		public string GetString(string key)
		{
			string value;
			// The null key is checked first because a Dictionary lookup throws on null.
			return key != null && key_ValueMap.TryGetValue(key, out value) ? value : null;
		}

		[ProtoContract]
		public class Block : IExtensible
		{
			[ProtoMember(1)]
			public List<KeyValue> keyValues { get { return _keyValues; } }
			private readonly List<KeyValue> _keyValues = new List<KeyValue>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class KeyValue : IExtensible
		{
			/// <summary>
			/// key and value start empty, not null.
			/// </summary>
			[ProtoMember(1)]
			public string key { get; set; } = "";
			[ProtoMember(2)]
			public string value { get; set; } = "";

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

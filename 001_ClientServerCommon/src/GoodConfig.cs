/*
 * A table of shop goods. GetGoodById scans goods in order and returns the first match or null, and
 * each Good derives its item type from itemId through ItemConfig._Type.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class GoodConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<Good> goods { get { return _goods; } }
		private readonly List<Good> _goods = new List<Good>();

		public Good GetGoodById(int id)
		{
			foreach (var item in goods)
				if (item.id == id)
					return item;
			return null;
		}

		[ProtoContract]
		public class AssetGood : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Good : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			[ProtoMember(2)]
			public int goodsType { get; set; }
			[ProtoMember(3)]
			public int itemId { get; set; }

			// The item type of what the good sells.
			public int GetGoodItemType()
			{
				// Uses itemId only; goodsType is not consulted, and the result is whatever
				// ItemConfig._Type.ToItemType returns for that id.
				return ItemConfig._Type.ToItemType(itemId);
			}

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

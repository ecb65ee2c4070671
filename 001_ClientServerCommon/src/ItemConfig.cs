/*
 * Holds item settings read with protobuf-net: a list of items, each with consume-reward groups,
 * plus single item ids kept as plain ints. GetItemById searches that list, and _Type pulls an item
 * type out of an id by shifting bits. Each class keeps an extension object, so fields the contract
 * does not declare survive reading and writing the data again.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class ItemConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<Item> items { get { return _items; } }
		private readonly List<Item> _items = new List<Item>();
		[ProtoMember(2)]
		public int avatarBreakThroughItemId { get; set; }
		[ProtoMember(3)]
		public int equipmentBreakThroughItemId { get; set; }
		[ProtoMember(4)]
		public int changeMeridianItemId { get; set; }
		[ProtoMember(5)]
		public int nurseMeridianItemId { get; set; }
		[ProtoMember(6)]
		public int recruitItem { get; set; }

		/// <summary>
		/// Scans in list order. When ids repeat, the first match wins, and null comes back when
		/// nothing matches.
		/// </summary>
		public Item GetItemById(int id)
		{
			foreach (var item in items)
				if (item.id == id)
					return item;
			return null;
		}

		// Item types: the second byte of an item's asset id.
		public class _Type : TypeNameContainer<_Type>
		{
			public const int Unknown = 0;
			public const int MONEY = 1;

			/// <summary>
			/// Drops the low 16 bits and masks to 8. For example, 0x02010003 gives 0x0201 &amp;
			/// 0xFF = 1, which is MONEY.
			/// </summary>
			public static int ToItemType(int id)
			{
				return (id >> 16) & 0xFF;
			}
		}

		[ProtoContract]
		public class Group : IExtensible
		{
			[ProtoMember(1)]
			public Reward consumeReward { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Item : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			[ProtoMember(2)]
			public List<Group> consumeRewardGroup { get { return _consumeRewardGroup; } }
			private readonly List<Group> _consumeRewardGroup = new List<Group>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Describes mystery shops as a protobuf-net contract. Each ShopConfig has a type, a reset time,
 * time strings, two refresh-cost tables and sets of weighted goods. GetShopConfigByType picks a
 * shop, and GetMysteryGoodById searches goods across every shop. ShopConfig turns its reset time
 * into a DateTime and prices the next refresh from its cost tables. All lookups are linear and
 * return null on a miss.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class MysteryShopConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<ShopConfig> shopConfigs { get { return _shopConfigs; } }
		private readonly List<ShopConfig> _shopConfigs = new List<ShopConfig>();

		public ShopConfig GetShopConfigByType(int type)
		{
			foreach (var item in shopConfigs)
				if (item.type == type)
					return item;
			return null;
		}

		public MysteryGood GetMysteryGoodById(int id)
		{
			// Walks shop, then good set, then good, and the first match wins. Goods that share an
			// id in different shops therefore resolve to the one in the earliest shop.
			foreach (var shopConfig in shopConfigs)
				foreach (var goodSet in shopConfig.goodSets)
					foreach (var good in goodSet.mysteryGoods)
						if (good.id == id)
							return good;
			return null;
		}

		[ProtoContract]
		public class MysteryGood : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			[ProtoMember(2)]
			public float weight { get; set; }
			[ProtoMember(3)]
			public Reward reward { get; set; }
			[ProtoMember(4)]
			public Cost cost { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class MysteryGoodSet : IExtensible
		{
			[ProtoMember(1)]
			public int count { get; set; }
			[ProtoMember(2)]
			public List<MysteryGood> mysteryGoods { get { return _mysteryGoods; } }
			private readonly List<MysteryGood> _mysteryGoods = new List<MysteryGood>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class ShopConfig : IExtensible
		{
			[ProtoMember(1)]
			public long resetTime { get; set; }
			[ProtoMember(2)]
			public List<string> times { get { return _times; } }
			private readonly List<string> _times = new List<string>();
			[ProtoMember(3)]
			public List<Cost> firstCosts { get { return _firstCosts; } }
			private readonly List<Cost> _firstCosts = new List<Cost>();
			[ProtoMember(4)]
			public List<Cost> secondCosts { get { return _secondCosts; } }
			private readonly List<Cost> _secondCosts = new List<Cost>();
			[ProtoMember(5)]
			public List<MysteryGoodSet> goodSets { get { return _goodSets; } }
			private readonly List<MysteryGoodSet> _goodSets = new List<MysteryGoodSet>();
			[ProtoMember(6)]
			public int type { get; set; }

			// resetTime (milliseconds from 1970-01-01, or from midnight) as a time.
			public DateTime resetDateTime
			{
				// The base DateTime has unspecified kind, so no time-zone conversion happens here.
				// A resetTime of 3,600,000 gives one hour past that base.
				get { return new DateTime(1970, 1, 1).AddMilliseconds(resetTime); }
			}

			// The cost of refreshing after times refreshes: from firstCosts (free refreshes) or secondCosts (paid). The entry
			// with the greatest fromStep not above times, its count grown by increase per time past fromStep; null if none.
			public Cost GetChangeCostByChangeTimes(int times, bool free)
			{
				Cost result = null;
				// Take free as false, with secondCosts holding fromStep 0, count 10, increase 5
				// and fromStep 3, count 30, increase 10. Then times 5 selects fromStep 3 and
				// yields 30 + (5 - 3) * 10 = 50, while times 2 selects fromStep 0 and yields 20.
				// Equal fromStep values keep the earlier entry, because the comparison is strict.
				foreach (var cost in free ? firstCosts : secondCosts)
					if (cost.fromStep <= times && (result == null || cost.fromStep > result.fromStep))
						result = cost;
				// A new Cost is built with only id and count set, so callers never change the
				// table entry. When times is below every fromStep, or the chosen table is empty,
				// the result is null.
				return result == null ? null : new Cost { id = result.id, count = result.count + (times - result.fromStep) * result.increase };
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

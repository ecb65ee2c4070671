/*
 * Holds the VIP table as a protobuf-net contract: Vip entries with level, price, goods id,
 * privilege texts, per-type limit counts, per-lottery counts and opened function ids, plus a top
 * level. GetVipLimitByVipLevel looks up that table by scanning vipList for the level, then that
 * entry's limit list for the type. Every class keeps an IExtensible extension object, so unknown
 * fields survive a round trip.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class VipConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<Vip> vipList { get { return _vipList; } }
		private readonly List<Vip> _vipList = new List<Vip>();
		/// <summary>
		/// Stored on its own; nothing here derives it from vipList or checks it against the
		/// entries.
		/// </summary>
		[ProtoMember(2)]
		public int maxVipLevel { get; set; }

		// The count of this limit type at this vip level; 0 when none is set.
		public int GetVipLimitByVipLevel(int vipLevel, int type)
		{
			// A linear scan in list order; if two entries share a level, or one level lists the
			// same type twice, the first match wins. Example: a level-1 entry holding {type 3,
			// count 5} gives 5 for (1, 3), while (1, 4) finishes that entry's limits and goes on
			// through the rest of vipList.
			foreach (var vip in vipList)
				if (vip.level == vipLevel)
					foreach (var limit in vip.vipLimitCount)
						if (limit.type == type)
							return limit.count;
			// Reached for an unknown level, an unknown type or an empty vipList, so callers cannot
			// tell a missing entry from a configured count of 0.
			return 0;
		}

		[ProtoContract]
		public class Privilege : IExtensible
		{
			[ProtoMember(1)]
			public string desc { get; set; } = "";

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Vip : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			[ProtoMember(2)]
			public int level { get; set; }
			[ProtoMember(3)]
			public int costRMB { get; set; }
			[ProtoMember(4)]
			public int goodId { get; set; }
			/// <summary>
			/// Get-only lists, filled in place by protobuf-net, so none of them is null on a
			/// decoded entry.
			/// </summary>
			[ProtoMember(5)]
			public List<Privilege> privileges { get { return _privileges; } }
			private readonly List<Privilege> _privileges = new List<Privilege>();
			[ProtoMember(6)]
			public List<VipLimitCount> vipLimitCount { get { return _vipLimitCount; } }
			private readonly List<VipLimitCount> _vipLimitCount = new List<VipLimitCount>();
			[ProtoMember(7)]
			public List<VipLotteryCount> vipLotteryCount { get { return _vipLotteryCount; } }
			private readonly List<VipLotteryCount> _vipLotteryCount = new List<VipLotteryCount>();
			[ProtoMember(8)]
			public List<int> openFuncitons { get { return _openFuncitons; } }
			private readonly List<int> _openFuncitons = new List<int>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class VipLimitCount : IExtensible
		{
			[ProtoMember(1)]
			public int type { get; set; }
			[ProtoMember(2)]
			public int count { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class VipLotteryCount : IExtensible
		{
			[ProtoMember(1)]
			public int lotteryIndex { get; set; }
			[ProtoMember(2)]
			public int count { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

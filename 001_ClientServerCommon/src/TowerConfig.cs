/*
 * Protobuf configuration of a tower: challenges with rewards, floors with icons, rank rewards
 * keyed by their starting rank, description texts and a display NPC count. GetFloorByLayer
 * resolves a layer number. GetRankRewardSectionByStartRank works out the rank range a reward
 * covers from the start ranks of all rank rewards, whatever their list order.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class TowerConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<Challenge> challenges { get { return _challenges; } }
		private readonly List<Challenge> _challenges = new List<Challenge>();
		[ProtoMember(2)]
		public List<Floor> floors { get { return _floors; } }
		private readonly List<Floor> _floors = new List<Floor>();
		[ProtoMember(3)]
		public List<RankReward> rankRewards { get { return _rankRewards; } }
		private readonly List<RankReward> _rankRewards = new List<RankReward>();
		[ProtoMember(4)]
		public List<string> descriptions { get { return _descriptions; } }
		private readonly List<string> _descriptions = new List<string>();
		[ProtoMember(5)]
		public int displayNpcCount { get; set; }

		/// <summary>
		/// First floor with this layer, or null.
		/// </summary>
		public Floor GetFloorByLayer(int layer)
		{
			foreach (var item in floors)
				if (item.layer == layer)
					return item;
			return null;
		}

		// The rank section of the reward starting at startRank: {startRank, last rank}; the second is -1 for a single rank,
		// -2 for the last section (every rank from startRank on) and 0 when no reward starts there.
		public int[] GetRankRewardSectionByStartRank(int startRank)
		{
			// A single pass both confirms that a reward starts at startRank and finds the smallest
			// start above it.
			bool found = false;
			int next = int.MaxValue;
			foreach (var rankReward in rankRewards)
			{
				if (rankReward.from == startRank)
					found = true;
				else if (rankReward.from > startRank && rankReward.from < next)
					next = rankReward.from;
			}
			if (!found)
				return new int[] { startRank, 0 };
			// When no later start exists, the section is open-ended.
			if (next == int.MaxValue)
				return new int[] { startRank, -2 };
			// Example with starts 1, 2, 4 and 11: startRank 1 has next 2 and gives {1, -1}; 2 has
			// next 4 and gives {2, 3}; 11 gives {11, -2}; 5 gives {5, 0}. A repeated start equal
			// to startRank only sets found again.
			return new int[] { startRank, next - 1 == startRank ? -1 : next - 1 };
		}

		[ProtoContract]
		public class Challenge : IExtensible
		{
			[ProtoMember(1)]
			public int layers { get; set; }
			/// <summary>
			/// Has no initializer, so it is null when field 2 is absent.
			/// </summary>
			[ProtoMember(2)]
			public Reward reward { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Floor : IExtensible
		{
			[ProtoMember(1)]
			public int layer { get; set; }
			[ProtoMember(2)]
			public int icon { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class NpcInfo : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class RankReward : IExtensible
		{
			/// <summary>
			/// The first rank of this reward's section; the section ends just before the next
			/// larger from.
			/// </summary>
			[ProtoMember(1)]
			public int from { get; set; }
			[ProtoMember(2)]
			public List<Reward> rewards { get { return _rewards; } }
			private readonly List<Reward> _rewards = new List<Reward>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class RankShowRule : IExtensible
		{
			[ProtoMember(1)]
			public int from { get; set; }
			[ProtoMember(2)]
			public int step { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

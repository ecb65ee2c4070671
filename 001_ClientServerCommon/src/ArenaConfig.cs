/*
 * Arena settings as a protobuf message: match counts for several opponent groups, combat costs, a
 * rank reward duration, a challenge restore time, loser give factors, and RankSetting tiers.
 * GetRankSettingByRankLevel treats each tier as a range that starts at fromRank and runs up to the
 * next tier. Because of that, the rankSettings list need not be sorted.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class ArenaConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public int battleSceneId { get; set; }
		[ProtoMember(2)]
		public int topOpponentMatchCount { get; set; }
		[ProtoMember(3)]
		public int counterOpponentMatchCount { get; set; }
		[ProtoMember(4)]
		public int rankOpponentMatchCount { get; set; }
		[ProtoMember(5)]
		public List<Cost> combatCosts { get { return _combatCosts; } }
		private readonly List<Cost> _combatCosts = new List<Cost>();
		[ProtoMember(6)]
		public int rankRewardDuration { get; set; }
		[ProtoMember(7)]
		public List<RankSetting> rankSettings { get { return _rankSettings; } }
		private readonly List<RankSetting> _rankSettings = new List<RankSetting>();
		[ProtoMember(8)]
		public long restoreArenaChallengeTime { get; set; }
		[ProtoMember(9)]
		public float combatLoserGiveFactor_Experience { get; set; }
		[ProtoMember(10)]
		public float combatLoserGiveFactor_Badge { get; set; }
		[ProtoMember(11)]
		public int lowRankOpponentMatchCount { get; set; }

		// The setting of the greatest fromRank not above rank.
		public RankSetting GetRankSettingByRankLevel(int rank)
		{
			RankSetting result = null;
			// With tiers from 1, 11 and 101, rank 50 yields the tier from 11 and rank 500 the tier
			// from 101. A rank below every fromRank yields null, and equal fromRank values keep
			// the first one listed.
			foreach (var setting in rankSettings)
				if (setting.fromRank <= rank && (result == null || setting.fromRank > result.fromRank))
					result = setting;
			return result;
		}

		[ProtoContract]
		public class RankSetting : IExtensible
		{
			[ProtoMember(1)]
			public int fromRank { get; set; }
			[ProtoMember(2)]
			public int matchStep { get; set; }
			[ProtoMember(3)]
			public List<Reward> rewards { get { return _rewards; } }
			private readonly List<Reward> _rewards = new List<Reward>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

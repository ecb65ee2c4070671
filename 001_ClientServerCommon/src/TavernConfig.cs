/*
 * Protobuf configuration of taverns and an integration welfare ladder, where each level has a
 * number, a totalIntegration threshold, a title and items. The tavern and level lookups scan the
 * lists directly. The integration methods all go through GetLevelByIntegration, which picks either
 * the highest threshold reached or the next one above, so the ladder need not be sorted.
 * GetIntegrationWelfareItems flattens all level items in level order without changing the stored
 * list.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class TavernConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<Tavern> taverns { get { return _taverns; } }
		private readonly List<Tavern> _taverns = new List<Tavern>();
		/// <summary>
		/// Plain strings from field 2, appended in place.
		/// </summary>
		[ProtoMember(2)]
		public List<string> integretionWelfareRuleDescs { get { return _integretionWelfareRuleDescs; } }
		private readonly List<string> _integretionWelfareRuleDescs = new List<string>();
		[ProtoMember(3)]
		public List<IntegrationWelfareLevel> integrationWelfareLevels { get { return _integrationWelfareLevels; } }
		private readonly List<IntegrationWelfareLevel> _integrationWelfareLevels = new List<IntegrationWelfareLevel>();

		/// <summary>
		/// First tavern with this id, or null.
		/// </summary>
		public Tavern GetTavernById(int id)
		{
			foreach (var item in taverns)
				if (item.id == id)
					return item;
			return null;
		}

		/// <summary>
		/// Matches the level number, not the threshold; returns the first match or null.
		/// </summary>
		public IntegrationWelfareLevel GetIntegrationWelfareLevelByLevel(int level)
		{
			foreach (var item in integrationWelfareLevels)
				if (item.level == level)
					return item;
			return null;
		}

		// The level whose totalIntegration is the greatest not above integration (next: the least above it); null if none.
		private IntegrationWelfareLevel GetLevelByIntegration(int integration, bool next)
		{
			IntegrationWelfareLevel result = null;
			// With thresholds 0, 100 and 300 and integration 150, the current pick is 100 (the
			// greatest at most 150) and the next pick is 300 (the least above 150). At 300 the
			// current pick is 300 and the next pick is null. On equal thresholds the earlier item
			// is kept, because the comparisons are strict.
			foreach (var item in integrationWelfareLevels)
				if ((next ? item.totalIntegration > integration : item.totalIntegration <= integration)
					&& (result == null || (next ? item.totalIntegration < result.totalIntegration : item.totalIntegration > result.totalIntegration)))
					result = item;
			return result;
		}

		public int GetLevelByCurrentIntegration(int integration)
		{
			// When no threshold is reached, for example integration 5 with a lowest threshold of
			// 10, this returns 0.
			IntegrationWelfareLevel level = GetLevelByIntegration(integration, false);
			return level == null ? 0 : level.level;
		}

		public string GetCurrentTitleByCurrentIntegration(int integration)
		{
			IntegrationWelfareLevel level = GetLevelByIntegration(integration, false);
			// Gives an empty string, not null, below the first threshold.
			return level == null ? "" : level.title;
		}

		// False at the top title.
		public bool GetNextTitleByCurrentIntegration(int integration, ref string nextTitle)
		{
			// nextTitle is left untouched when false is returned.
			IntegrationWelfareLevel level = GetLevelByIntegration(integration, true);
			if (level == null)
				return false;
			nextTitle = level.title;
			return true;
		}

		// The integration still needed for the next title; 0 at the top.
		public int GetUpgradeRequiredIntegration(int integration)
		{
			IntegrationWelfareLevel level = GetLevelByIntegration(integration, true);
			// Example: thresholds 100 and 300 with integration 150 give 300 − 150 = 150.
			return level == null ? 0 : level.totalIntegration - integration;
		}

		// The welfare items of every level, in level order.
		public List<IntegrationWelfareLevelItem> GetIntegrationWelfareItems()
		{
			// Sorts a copy, so integrationWelfareLevels keeps its loaded order; List.Sort is not
			// stable, so levels with equal numbers may come out in either order.
			var levels = new List<IntegrationWelfareLevel>(integrationWelfareLevels);
			levels.Sort((a, b) => a.level.CompareTo(b.level));
			var items = new List<IntegrationWelfareLevelItem>();
			foreach (var level in levels)
				items.AddRange(level.levelItems);
			return items;
		}

		[ProtoContract]
		public class IntegrationWelfareLevel : IExtensible
		{
			[ProtoMember(1)]
			public int level { get; set; }
			[ProtoMember(2)]
			public int totalIntegration { get; set; }
			[ProtoMember(3)]
			public string title { get; set; } = "";
			[ProtoMember(4)]
			public List<IntegrationWelfareLevelItem> levelItems { get { return _levelItems; } }
			private readonly List<IntegrationWelfareLevelItem> _levelItems = new List<IntegrationWelfareLevelItem>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class IntegrationWelfareLevelItem : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			[ProtoMember(2)]
			public int backgroundId { get; set; }
			[ProtoMember(3)]
			public int wordId { get; set; }
			[ProtoMember(4)]
			public int needLevel { get; set; }
			[ProtoMember(5)]
			public List<int> resourceIds { get { return _resourceIds; } }
			private readonly List<int> _resourceIds = new List<int>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Per-tavern settings from fields 1 to 22; absent ints read as 0 and absent bools as
		/// false.
		/// </summary>
		[ProtoContract]
		public class Tavern : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			[ProtoMember(2)]
			public int needVipLevel { get; set; }
			[ProtoMember(3)]
			public int needPlayerLevel { get; set; }
			[ProtoMember(4)]
			public bool allowFree { get; set; }
			[ProtoMember(5)]
			public int freeFirstRewardSetId { get; set; }
			[ProtoMember(6)]
			public int freeNormalRewardSetId { get; set; }
			[ProtoMember(7)]
			public int freeRestoreTimeSecond { get; set; }
			[ProtoMember(8)]
			public bool allowNotFree { get; set; }
			/// <summary>
			/// Has no initializer, so it is null when field 9 is missing.
			/// </summary>
			[ProtoMember(9)]
			public Cost notFreePriceCost { get; set; }
			[ProtoMember(10)]
			public int notFreeFirstRewardSetId { get; set; }
			[ProtoMember(11)]
			public int notFreeNormalRewardSetId { get; set; }
			[ProtoMember(12)]
			public int notFreeBuyLimitCount { get; set; }
			/// <summary>
			/// The string members start empty, not null.
			/// </summary>
			[ProtoMember(13)]
			public string desc { get; set; } = "";
			[ProtoMember(14)]
			public string tip { get; set; } = "";
			[ProtoMember(15)]
			public string buttonName { get; set; } = "";
			[ProtoMember(16)]
			public int firstIcon { get; set; }
			[ProtoMember(17)]
			public int maxLuckyPoint { get; set; }
			[ProtoMember(18)]
			public int rewardGroupId { get; set; }
			[ProtoMember(19)]
			public int inevitableRewardSetId { get; set; }
			[ProtoMember(20)]
			public string luckyPointDesc { get; set; } = "";
			/// <summary>
			/// fixReward uses the shared Reward contract and is filled in place.
			/// </summary>
			[ProtoMember(21)]
			public List<Reward> fixReward { get { return _fixReward; } }
			private readonly List<Reward> _fixReward = new List<Reward>();
			[ProtoMember(22)]
			public string fixRewardDesc { get; set; } = "";

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

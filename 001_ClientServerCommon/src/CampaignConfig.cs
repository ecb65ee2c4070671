/*
 * Campaign layout as protobuf. Normal Zones split their Dungeons into DungeonDifficulty groups.
 * ActivityZones hold Dungeons directly and add an open time and an enter level range. A tree of
 * RewardDesc entries supplies reward text. GetActivityZoneById scans activity zones by id, and
 * GetRewardDescById searches the RewardDesc tree depth first through FindRewardDesc and returns
 * the first title. Dungeons carry entry and reset costs, a daily limit, reward set ids and stage
 * dialogues.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class CampaignConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<Zone> zones { get { return _zones; } }
		private readonly List<Zone> _zones = new List<Zone>();
		[ProtoMember(2)]
		public List<ActivityZone> activityZones { get { return _activityZones; } }
		private readonly List<ActivityZone> _activityZones = new List<ActivityZone>();
		[ProtoMember(3)]
		public List<RewardDesc> rewardDescs { get { return _rewardDescs; } }
		private readonly List<RewardDesc> _rewardDescs = new List<RewardDesc>();
		[ProtoMember(4)]
		public int normalZoneActivityId { get; set; }

		public ActivityZone GetActivityZoneById(int id)
		{
			// Returns the first activity zone with the id, or null; normal zones in zones are not
			// searched.
			foreach (var item in activityZones)
				if (item.id == id)
					return item;
			return null;
		}

		// The text of the reward desc whose type is this reward id (among the descs and their sub descs); "" when none.
		public string GetRewardDescById(int id)
		{
			// A desc found with no titles yields the same empty string as no desc at all, so
			// callers cannot tell the two apart.
			RewardDesc desc = FindRewardDesc(rewardDescs, id);
			// Only the first title is used; any further titles are ignored.
			return desc == null || desc.titles.Count == 0 ? "" : desc.titles[0];
		}

		private static RewardDesc FindRewardDesc(List<RewardDesc> descs, int type)
		{
			// Pre-order and depth first: each desc is tested before its sub descs, and its whole
			// subtree before the next sibling. With A (type 1, holding B of type 2) followed by C
			// (type 2), id 2 finds B, not C.
			foreach (var desc in descs)
			{
				// Recurses only when the desc's own type differs, and the recursion depth equals
				// the nesting depth of the tree.
				RewardDesc found = desc.type == type ? desc : FindRewardDesc(desc.subDescs, type);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>
		/// Unlike Zone, an activity zone lists its dungeons directly and adds an activity id, an
		/// open time kept as text, and an enter level range.
		/// </summary>
		[ProtoContract]
		public class ActivityZone : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			[ProtoMember(2)]
			public string positionName { get; set; } = "";
			[ProtoMember(3)]
			public int dialogueId { get; set; }
			[ProtoMember(4)]
			public int iconOpen { get; set; }
			[ProtoMember(5)]
			public int iconClose { get; set; }
			[ProtoMember(6)]
			public List<Dungeon> dungeons { get { return _dungeons; } }
			private readonly List<Dungeon> _dungeons = new List<Dungeon>();
			[ProtoMember(7)]
			public int dungeonResetCount { get; set; }
			[ProtoMember(8)]
			public int activityId { get; set; }
			[ProtoMember(9)]
			public string activityZoneOpenTime { get; set; } = "";
			[ProtoMember(10)]
			public int minEnterLevel { get; set; }
			[ProtoMember(11)]
			public int maxEnterLevel { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Used by both zone kinds: ActivityZone.dungeons and DungeonDifficulty.dungeons hold this
		/// same type.
		/// </summary>
		[ProtoContract]
		public class Dungeon : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			[ProtoMember(2)]
			public int sceneId { get; set; }
			[ProtoMember(3)]
			public int icon { get; set; }
			[ProtoMember(4)]
			public int recommendLevel { get; set; }
			[ProtoMember(5)]
			public int difficulty { get; set; }
			[ProtoMember(6)]
			public List<Cost> enterCosts { get { return _enterCosts; } }
			private readonly List<Cost> _enterCosts = new List<Cost>();
			[ProtoMember(7)]
			public int everyDayMaxEnterTimes { get; set; }
			[ProtoMember(8)]
			public List<Cost> resetCosts { get { return _resetCosts; } }
			private readonly List<Cost> _resetCosts = new List<Cost>();
			[ProtoMember(9)]
			public int rewardSetId { get; set; }
			[ProtoMember(10)]
			public int achievementRewardSetId { get; set; }
			[ProtoMember(11)]
			public int mustFallRewardSetId { get; set; }
			[ProtoMember(12)]
			public List<Reward> fixedRewards { get { return _fixedRewards; } }
			private readonly List<Reward> _fixedRewards = new List<Reward>();
			[ProtoMember(13)]
			public List<Reward> displayRewards { get { return _displayRewards; } }
			private readonly List<Reward> _displayRewards = new List<Reward>();
			[ProtoMember(14)]
			public List<StageDialogue> stageDialogues { get { return _stageDialogues; } }
			private readonly List<StageDialogue> _stageDialogues = new List<StageDialogue>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Groups a Zone's dungeons under one difficulty type, with a reset count and one zone
		/// reward that stays null when absent.
		/// </summary>
		[ProtoContract]
		public class DungeonDifficulty : IExtensible
		{
			[ProtoMember(1)]
			public int difficultyType { get; set; }
			[ProtoMember(2)]
			public List<Dungeon> dungeons { get { return _dungeons; } }
			private readonly List<Dungeon> _dungeons = new List<Dungeon>();
			[ProtoMember(3)]
			public Reward zoneReward { get; set; }
			[ProtoMember(4)]
			public int dungeonResetCount { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// A node of the reward text tree. Its type is the id GetRewardDescById looks for, and
		/// subDescs nest further nodes.
		/// </summary>
		[ProtoContract]
		public class RewardDesc : IExtensible
		{
			[ProtoMember(1)]
			public int type { get; set; }
			[ProtoMember(2)]
			public List<RewardDesc> subDescs { get { return _subDescs; } }
			private readonly List<RewardDesc> _subDescs = new List<RewardDesc>();
			[ProtoMember(3)]
			public List<string> titles { get { return _titles; } }
			private readonly List<string> _titles = new List<string>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class StageDialogue : IExtensible
		{
			[ProtoMember(1)]
			public int StageType { get; set; }
			[ProtoMember(2)]
			public int StageIndex { get; set; }
			[ProtoMember(3)]
			public int DialogueId { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// A normal campaign zone. Its dungeons are reached only through its difficulty groups, and
		/// two icons show the zone reward as open or closed.
		/// </summary>
		[ProtoContract]
		public class Zone : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			[ProtoMember(2)]
			public string positionName { get; set; } = "";
			[ProtoMember(3)]
			public int dialogueId { get; set; }
			[ProtoMember(4)]
			public int iconOpen { get; set; }
			[ProtoMember(5)]
			public int iconClose { get; set; }
			[ProtoMember(6)]
			public List<DungeonDifficulty> dungeonDifficulties { get { return _dungeonDifficulties; } }
			private readonly List<DungeonDifficulty> _dungeonDifficulties = new List<DungeonDifficulty>();
			[ProtoMember(7)]
			public int zoneRewardOpenIcon { get; set; }
			[ProtoMember(8)]
			public int zoneRewardCloseIcon { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

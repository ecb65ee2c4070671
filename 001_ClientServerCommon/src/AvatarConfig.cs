/*
 * Holds avatar definitions and the tables that shape them: breakthrough settings per quality
 * level, cheer positions with their modifiers and unlock rules, and the player levels that open
 * line-up slots. The lookups scan their list and return the first match or null. GetCheerMaxNum
 * walks cheer positions by consecutive position numbers, and GetAvatarSlotCountByLevel counts the
 * slots a level reaches. An Avatar links to its BreakthroughSetting only through qualityLevel,
 * which GetBreakThroughSettingByQualityLevel matches exactly.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class AvatarConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<Avatar> avatars { get { return _avatars; } }
		private readonly List<Avatar> _avatars = new List<Avatar>();
		[ProtoMember(2)]
		public List<BreakthroughSetting> breakthroughSettings { get { return _breakthroughSettings; } }
		private readonly List<BreakthroughSetting> _breakthroughSettings = new List<BreakthroughSetting>();
		[ProtoMember(3)]
		public List<CheerPosition> cheerPositions { get { return _cheerPositions; } }
		private readonly List<CheerPosition> _cheerPositions = new List<CheerPosition>();
		[ProtoMember(4)]
		public List<PositionOpenRequireLevel> positionOpenRequireLevels { get { return _positionOpenRequireLevels; } }
		private readonly List<PositionOpenRequireLevel> _positionOpenRequireLevels = new List<PositionOpenRequireLevel>();

		public Avatar GetAvatarById(int id)
		{
			// The first match wins, so a later avatar with the same id is never returned; an
			// unknown id gives null.
			foreach (var item in avatars)
				if (item.id == id)
					return item;
			return null;
		}

		public BreakthroughSetting GetBreakThroughSettingByQualityLevel(int qualityLevel)
		{
			// Matches qualityLevel exactly, unlike the range lookups elsewhere, so a quality level
			// with no setting yields null.
			foreach (var item in breakthroughSettings)
				if (item.qualityLevel == qualityLevel)
					return item;
			return null;
		}

		public CheerPosition GetCheerPosition(int position)
		{
			// Searches by the position field, not by list index, so the order of cheerPositions
			// does not matter.
			foreach (var item in cheerPositions)
				if (item.position == position)
					return item;
			return null;
		}

		// The number of cheer positions, from the first on, that can be activated: each open, and its player level or VIP level reached.
		public int GetCheerMaxNum(int playerLevel, int vipLevel)
		{
			int count = 0;
			// Counts up from position 0 and stops at the first missing, closed or unmet position,
			// so later qualifying positions are not counted. Example: positions 0, 1 and 2 need
			// player levels 1, 10 and 20, or VIP levels 9, 9 and 4. Player level 12 with VIP 4
			// gives 3, because position 2 passes on VIP. With VIP 0 the result is 2. Each step
			// rescans the list.
			for (CheerPosition position = GetCheerPosition(count); position != null && position.isOpen
				&& (playerLevel >= position.requirePlayerLevel || vipLevel >= position.requireVipLevel); position = GetCheerPosition(count))
				count++;
			return count;
		}

		// The number of line-up positions open at this player level.
		public int GetAvatarSlotCountByLevel(int level)
		{
			int count = 0;
			// Counts entries instead of taking a prefix, so the list need not be sorted. With
			// requirements 1, 1, 15 and 30, level 20 gives 3 slots, and each duplicate entry
			// counts.
			foreach (var position in positionOpenRequireLevels)
				if (position.requirePlayerLevel <= level)
					count++;
			return count;
		}

		/// <summary>
		/// A named bonus: a PropertyModifierSet together with the Requirement entries listed for
		/// it.
		/// </summary>
		[ProtoContract]
		public class AssembleSetting : IExtensible
		{
			[ProtoMember(1)]
			public List<Requirement> requirements { get { return _requirements; } }
			private readonly List<Requirement> _requirements = new List<Requirement>();
			/// <summary>
			/// A single nested message, not a list, so it stays null when the data lacks field 2.
			/// </summary>
			[ProtoMember(2)]
			public PropertyModifierSet modifierSet { get; set; }
			[ProtoMember(3)]
			public string name { get; set; } = "";

			[ProtoContract]
			public class Requirement : IExtensible
			{
				[ProtoMember(1)]
				public int type { get; set; }
				[ProtoMember(2)]
				public int value { get; set; }
				[ProtoMember(3)]
				public bool required { get; set; }

				private IExtension extensionObject;
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
					{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// One avatar definition. Its qualityLevel is the key into breakthroughSettings, and
		/// assembleSettings hold its named bonuses.
		/// </summary>
		[ProtoContract]
		public class Avatar : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			[ProtoMember(2)]
			public int qualityLevel { get; set; }
			[ProtoMember(3)]
			public List<GrowthAttribute> growthAttributes { get { return _growthAttributes; } }
			private readonly List<GrowthAttribute> _growthAttributes = new List<GrowthAttribute>();
			[ProtoMember(4)]
			public List<AssembleSetting> assembleSettings { get { return _assembleSettings; } }
			private readonly List<AssembleSetting> _assembleSettings = new List<AssembleSetting>();
			[ProtoMember(5)]
			public int maxBreakthroughCount { get; set; }
			[ProtoMember(6)]
			public bool expAvatar { get; set; }
			[ProtoMember(7)]
			public int avatarAssetId { get; set; }
			[ProtoMember(8)]
			public int gender { get; set; }
			[ProtoMember(9)]
			public int avatarDefaultSkillId { get; set; }
			[ProtoMember(10)]
			public string traitDesc { get; set; } = "";
			[ProtoMember(11)]
			public int traitType { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class AvatarScorll : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// One cheer slot. Its position is the number GetCheerMaxNum counts through; isOpen plus
		/// either required level decides whether it counts.
		/// </summary>
		[ProtoContract]
		public class CheerPosition : IExtensible
		{
			[ProtoMember(1)]
			public int position { get; set; }
			[ProtoMember(2)]
			public List<PropertyModifier> modifiers { get { return _modifiers; } }
			private readonly List<PropertyModifier> _modifiers = new List<PropertyModifier>();
			[ProtoMember(3)]
			public bool isOpen { get; set; }
			[ProtoMember(4)]
			public int requirePlayerLevel { get; set; }
			[ProtoMember(5)]
			public int requireVipLevel { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// One line-up slot; it stores only the player level that opens it.
		/// </summary>
		[ProtoContract]
		public class PositionOpenRequireLevel : IExtensible
		{
			[ProtoMember(1)]
			public int requirePlayerLevel { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// TrainingProportion, TrainingSetting and AvatarScorll declare no members, so their
		/// messages carry only extension data.
		/// </summary>
		[ProtoContract]
		public class TrainingProportion : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class TrainingSetting : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

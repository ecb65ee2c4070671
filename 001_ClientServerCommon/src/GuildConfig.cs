/*
 * Guild settings, loaded by the inherited Configuration.LoadFromXml when the element's tag is
 * "GuildConfig", with six sub-configurations that each own a list and a lookup. The battle-cost
 * methods go through GuildLevelConfig: the level is looked up by number, its maxRobCount caps
 * attacks, and its exceedAttacks give the cost of each further attack. Badge icons pack three
 * byte-sized texture ids into one int. Lookups scan lists in order, return the first match, and
 * give null or 0 when nothing matches. Several nested contracts declare no properties.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class GuildConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<Cost> createCosts { get { return _createCosts; } }
		private readonly List<Cost> _createCosts = new List<Cost>();
		/// <summary>
		/// Each string comes from a child element named leaderAvatarTips or String. The loader uses
		/// the element's text, or its value attribute when it has no text, and trims it.
		/// </summary>
		[ProtoMember(2)]
		public List<string> leaderAvatarTips { get { return _leaderAvatarTips; } }
		private readonly List<string> _leaderAvatarTips = new List<string>();
		[ProtoMember(3)]
		public int rankListDisplayCount { get; set; }
		/// <summary>
		/// Each sub-configuration starts as an empty instance, so it is not null without XML. A
		/// child element of its name makes the loader replace it with a newly built instance.
		/// </summary>
		[ProtoMember(4)]
		public GuildBattleConfig guildBattleConfig { get; set; } = new GuildBattleConfig();
		[ProtoMember(5)]
		public GuildBuildingConfig guildBuildingConfig { get; set; } = new GuildBuildingConfig();
		[ProtoMember(6)]
		public GuildIconConfig guildIconConfig { get; set; } = new GuildIconConfig();
		[ProtoMember(7)]
		public GuildLevelConfig guildLevelConfig { get; set; } = new GuildLevelConfig();
		[ProtoMember(8)]
		public GuildRoleConfig guildRoleConfig { get; set; } = new GuildRoleConfig();
		[ProtoMember(9)]
		public GuildTaskConfig guildTaskConfig { get; set; } = new GuildTaskConfig();
		[ProtoMember(10)]
		public List<GuildNews> guildNews { get { return _guildNews; } }
		private readonly List<GuildNews> _guildNews = new List<GuildNews>();

		/// <summary>
		/// By declaration order the values are FREE = 0, COST = 1 and MAX = 2.
		/// </summary>
		public enum GuildBattleCostStat
		{
			FREE,
			COST,
			MAX,
		}

		// Packs the three badge slot texture ids (top, middle, bottom), one byte each, into one icon id.
		public static int MergeTextureId(int top, int middle, int bottom)
		{
			// Masking keeps one byte per slot. For example, top 3, middle 5 and bottom 7 give
			// 0x030507 = 197895, and a slot of 0x1FF is stored as 0xFF. The top byte of the result
			// is always 0.
			return (top & 0xFF) << 16 | (middle & 0xFF) << 8 | (bottom & 0xFF);
		}

		/// <summary>
		/// Reverses MergeTextureId: 197895 splits into 3, 5 and 7. Shift binds tighter than &amp;,
		/// so each slot is shifted down and then masked, and the highest byte of textureId is
		/// ignored.
		/// </summary>
		public void SplitTextureId(int textureId, out int top, out int middle, out int bottom)
		{
			top = textureId >> 16 & 0xFF;
			middle = textureId >> 8 & 0xFF;
			bottom = textureId & 0xFF;
		}

		// The next attack is free below the level's first exceed attack, costs from there, and is refused at maxRobCount.
		public GuildBattleCostStat GetNextBattleCostStat(int combatCount, int guildLevel)
		{
			// An unknown guild level is treated like a spent allowance. Example with maxRobCount 5
			// and one exceed attack at fromCount 3: combatCount 2 is FREE, 3 and 4 are COST, and 5
			// or more is MAX.
			GuildLevel level = guildLevelConfig.GetGuildLevelByLevel(guildLevel);
			if (level == null || combatCount >= level.maxRobCount)
				return GuildBattleCostStat.MAX;
			// FREE also results when a matching exceed attack has a null cost, because only the
			// returned Cost is tested.
			return GetNextBattleCost(combatCount, guildLevel) == null ? GuildBattleCostStat.FREE : GuildBattleCostStat.COST;
		}

		// The cost of the next attack: that of the level's exceed attack with the greatest fromCount not above combatCount.
		public Cost GetNextBattleCost(int combatCount, int guildLevel)
		{
			// Does not check maxRobCount, so it can return a cost past the cap;
			// GetNextBattleCostStat makes that check first.
			GuildLevel level = guildLevelConfig.GetGuildLevelByLevel(guildLevel);
			ExceedAttack result = null;
			if (level != null)
				foreach (var exceedAttack in level.exceedAttacks)
					if (exceedAttack.fromCount <= combatCount && (result == null || exceedAttack.fromCount > result.fromCount))
						result = exceedAttack;
			return result == null ? null : result.cost;
		}

		// The UI a news of this type leads to; 0 for none.
		public int GetGotoUIByNewsType(int type)
		{
			// Returns the gotoUI of the first news entry with this type.
			foreach (var news in guildNews)
				if (news.type == type)
					return news.gotoUI;
			return 0;
		}

		[ProtoContract]
		public class AttackControl : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Building : IExtensible
		{
			[ProtoMember(1)]
			public int type { get; set; }
			[ProtoMember(2)]
			public string name { get; set; } = "";
			[ProtoMember(3)]
			public bool open { get; set; }
			/// <summary>
			/// Each child named levels or BuildingLevel adds one BuildingLevel. Their order does
			/// not matter to TopLevel or to the lookups.
			/// </summary>
			[ProtoMember(4)]
			public List<BuildingLevel> levels { get { return _levels; } }
			private readonly List<BuildingLevel> _levels = new List<BuildingLevel>();

			// The highest level the building can reach.
			public int TopLevel
			{
				get
				{
					// Starting from 0 means that no levels, or only negative ones, give 0. The
					// value is recomputed by scanning levels on every read.
					int top = 0;
					foreach (var level in levels)
						top = System.Math.Max(top, level.level);
					return top;
				}
			}

			public BuildingLevel GetGuildBuildingLevelByLevel(int level)
			{
				// The first entry with this level wins; null when there is none.
				foreach (var item in levels)
					if (item.level == level)
						return item;
				return null;
			}

			public int GetIconId(int level)
			{
				BuildingLevel buildingLevel = GetGuildBuildingLevelByLevel(level);
				// A missing level gives icon id 0 rather than null.
				return buildingLevel == null ? 0 : buildingLevel.iconId;
			}

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class BuildingLevel : IExtensible
		{
			[ProtoMember(1)]
			public int level { get; set; }
			[ProtoMember(2)]
			public int iconId { get; set; }
			[ProtoMember(3)]
			public string guildRes { get; set; } = "";
			[ProtoMember(4)]
			public int guildMoneyCost { get; set; }
			[ProtoMember(5)]
			public List<Requirement> upgradeRequirements { get { return _upgradeRequirements; } }
			private readonly List<Requirement> _upgradeRequirements = new List<Requirement>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class DefendPosition : IExtensible
		{
			[ProtoMember(1)]
			public int posId { get; set; }
			[ProtoMember(2)]
			public string name { get; set; } = "";
			[ProtoMember(3)]
			public List<Requirement> attackRequirement { get { return _attackRequirement; } }
			private readonly List<Requirement> _attackRequirement = new List<Requirement>();
			[ProtoMember(4)]
			public List<Requirement> defendRequirement { get { return _defendRequirement; } }
			private readonly List<Requirement> _defendRequirement = new List<Requirement>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class ExceedAttack : IExtensible
		{
			[ProtoMember(1)]
			public int fromCount { get; set; }
			/// <summary>
			/// Null when the XML has no cost child element, which GetNextBattleCostStat then
			/// reports as FREE.
			/// </summary>
			[ProtoMember(2)]
			public Cost cost { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class ExceedAttackControl : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class GuildBattleConfig : IExtensible
		{
			[ProtoMember(1)]
			public int attackIconId { get; set; }
			[ProtoMember(2)]
			public int defendIconId { get; set; }
			[ProtoMember(3)]
			public int invinceIconId { get; set; }
			/// <summary>
			/// Parsed into a long, so values beyond the int range fit; decimal and hex after 0x are
			/// both accepted.
			/// </summary>
			[ProtoMember(4)]
			public long invincibleTime { get; set; }
			[ProtoMember(5)]
			public List<DefendPosition> defendPositions { get { return _defendPositions; } }
			private readonly List<DefendPosition> _defendPositions = new List<DefendPosition>();
			/// <summary>
			/// Kept as a string; nothing in this class evaluates it.
			/// </summary>
			[ProtoMember(6)]
			public string conquerReward_Expression { get; set; } = "";

			public DefendPosition GetDefendPositionByPosId(int posId)
			{
				// Returns the first position with this posId, or null.
				foreach (var item in defendPositions)
					if (item.posId == posId)
						return item;
				return null;
			}

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class GuildBuildingConfig : IExtensible
		{
			[ProtoMember(1)]
			public List<Building> buildings { get { return _buildings; } }
			private readonly List<Building> _buildings = new List<Building>();

			public Building GetGuildBuildingByType(int type)
			{
				// Returns the first building of this type, or null.
				foreach (var item in buildings)
					if (item.type == type)
						return item;
				return null;
			}

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class GuildIconConfig : IExtensible
		{
			[ProtoMember(1)]
			public List<Layer> layers { get { return _layers; } }
			private readonly List<Layer> _layers = new List<Layer>();

			// The texture with this id in any layer.
			public Texture GetTextureByTextureId(int id)
			{
				// Searches layers in list order and stops at the first texture with the id, so an
				// id repeated in two layers resolves to the earlier layer.
				foreach (var layer in layers)
					foreach (var texture in layer.textures)
						if (texture.id == id)
							return texture;
				return null;
			}

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class GuildLevel : IExtensible
		{
			[ProtoMember(1)]
			public int level { get; set; }
			[ProtoMember(2)]
			public int maxRefreshTaskCount { get; set; }
			/// <summary>
			/// GetNextBattleCostStat compares combatCount with this; once the count reaches it, the
			/// state is MAX.
			/// </summary>
			[ProtoMember(3)]
			public int maxRobCount { get; set; }
			[ProtoMember(4)]
			public List<RoleControl> roleControls { get { return _roleControls; } }
			private readonly List<RoleControl> _roleControls = new List<RoleControl>();
			[ProtoMember(5)]
			public List<ExceedAttack> exceedAttacks { get { return _exceedAttacks; } }
			private readonly List<ExceedAttack> _exceedAttacks = new List<ExceedAttack>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class GuildLevelConfig : IExtensible
		{
			[ProtoMember(1)]
			public List<GuildLevel> guildLevels { get { return _guildLevels; } }
			private readonly List<GuildLevel> _guildLevels = new List<GuildLevel>();

			public GuildLevel GetGuildLevelByLevel(int level)
			{
				// Returns the first level entry with this number, or null. The battle-cost and
				// role-count methods all start from this lookup.
				foreach (var item in guildLevels)
					if (item.level == level)
						return item;
				return null;
			}

			// The members a guild of this level can hold: the sum over its roles.
			public int GetTotalRoleCountByGuildLevel(int level)
			{
				// Sums maxCount over the level's roleControls; for example, 1, 4 and 20 give 25.
				// An unknown level gives 0.
				int count = 0;
				GuildLevel guildLevel = GetGuildLevelByLevel(level);
				if (guildLevel != null)
					foreach (var roleControl in guildLevel.roleControls)
						count += roleControl.maxCount;
				return count;
			}

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class GuildNews : IExtensible
		{
			[ProtoMember(1)]
			public int type { get; set; }
			[ProtoMember(2)]
			public int gotoUI { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class GuildRoleConfig : IExtensible
		{
			[ProtoMember(1)]
			public List<Role> roles { get { return _roles; } }
			private readonly List<Role> _roles = new List<Role>();

			public Role GetGuildRoleById(int id)
			{
				// Returns the first role with this id, or null.
				foreach (var item in roles)
					if (item.id == id)
						return item;
				return null;
			}

			public bool IfRoleHasRight(int roleId, int right)
			{
				Role role = GetGuildRoleById(roleId);
				// An unknown role id gives false rather than an exception.
				return role != null && role.HasRight(right);
			}

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class GuildTaskConfig : IExtensible
		{
			[ProtoMember(1)]
			public List<Task> tasks { get { return _tasks; } }
			private readonly List<Task> _tasks = new List<Task>();

			public Task GetTaskByTaskId(int id)
			{
				// Returns the first task with this id, or null.
				foreach (var item in tasks)
					if (item.id == id)
						return item;
				return null;
			}

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Layer : IExtensible
		{
			[ProtoMember(1)]
			public int type { get; set; }
			/// <summary>
			/// Filled from children named textures or Texture.
			/// </summary>
			[ProtoMember(2)]
			public List<Texture> textures { get { return _textures; } }
			private readonly List<Texture> _textures = new List<Texture>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class QuitGuildControl : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class RefreshTaskCost : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class RefreshTaskReward : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Requirement : IExtensible
		{
			[ProtoMember(1)]
			public int type { get; set; }
			[ProtoMember(2)]
			public int value { get; set; }
			[ProtoMember(3)]
			public string desc { get; set; } = "";

			public override string ToString()
			{
				// desc defaults to "", so this returns "" rather than null when the XML sets none.
				return desc;
			}

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class RevengeControl : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Role : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			[ProtoMember(2)]
			public string name { get; set; } = "";
			/// <summary>
			/// Each child named rights or Int32 adds one right value.
			/// </summary>
			[ProtoMember(3)]
			public List<int> rights { get { return _rights; } }
			private readonly List<int> _rights = new List<int>();

			public bool HasRight(int right)
			{
				// Runs List.Contains over rights, so a right listed twice changes nothing.
				return rights.Contains(right);
			}

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class RoleControl : IExtensible
		{
			[ProtoMember(1)]
			public int maxCount { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class RoleRight : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Task : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			[ProtoMember(2)]
			public string name { get; set; } = "";
			[ProtoMember(3)]
			public List<Requirement> taskRequirements { get { return _taskRequirements; } }
			private readonly List<Requirement> _taskRequirements = new List<Requirement>();
			[ProtoMember(4)]
			public int maxCount { get; set; }
			[ProtoMember(5)]
			public int guildMoneyReward { get; set; }
			/// <summary>
			/// Read like the other numbers: decimal, or hex after 0x.
			/// </summary>
			[ProtoMember(6)]
			public long coolDownTime { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Texture : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			/// <summary>
			/// Null when the XML has no cost child element.
			/// </summary>
			[ProtoMember(2)]
			public Cost cost { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

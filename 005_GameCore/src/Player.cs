/*
 * Holds a player's state as settable properties plus lookups over its lists. Every list and nested
 * part starts as an empty instance, so the lookups work on a fresh object. Each lookup scans its
 * list with Find or FindAll and returns the first match, or null (FindAll: an empty list) when
 * nothing matches. GetArea alone reads outside the player, from the shared area list that
 * Platform.Login clears and refills.
 */
using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// A player as the server sends it: money, stamina, avatars and items, guild, quests and the other parts of its state.
	/// </summary>
	public class Player
	{
		public int PlayerId { get; set; }
		public string Name { get; set; }
		public bool IsReseted { get; set; }
		public int LastSelectedAreaId { get; set; }
		public LevelAttrib LevelAttrib { get; set; } = new LevelAttrib();
		public int VipLevel { get; set; }
		public int GameMoney { get; set; }
		public int RealMoney { get; set; }
		public int Soul { get; set; }
		public int Reputation { get; set; }
		public int Integration { get; set; }
		public int TotalCostRMB { get; set; }
		public Stamina Stamina { get; set; } = new Stamina();
		public Stamina PVPStamina { get; set; } = new Stamina();
		public int ActiveCheerPosition { get; set; }
		public List<Avatar> Avatars { get; set; } = new List<Avatar>();
		public List<Skill> Skills { get; set; } = new List<Skill>();
		public List<Equipment> Equipments { get; set; } = new List<Equipment>();
		public List<Consumable> Consumables { get; set; } = new List<Consumable>();
		public List<PlayerRecord> Friends { get; set; } = new List<PlayerRecord>();
		public List<PlayerRecord> AssistFriends { get; set; } = new List<PlayerRecord>();
		public GuildData GuildData { get; set; } = new GuildData();
		public PVEData PVEData { get; set; } = new PVEData();
		public MineData MineData { get; set; } = new MineData();
		public QuestData QuestData { get; set; } = new QuestData();
		public TowerInfo TowerInfo { get; set; } = new TowerInfo();
		public CampaignData CampaignData { get; set; } = new CampaignData();
		public RankData RankData { get; set; } = new RankData();
		public RobSkillData RobSkillData { get; set; } = new RobSkillData();
		public TavernInfoList TavernInfoList { get; set; } = new TavernInfoList();
		public IntegrationWelfareInfoList IntegrationWelfareInfoList { get; set; } = new IntegrationWelfareInfoList();
		public ClientDynamicValue ClientDynamicValue { get; set; } = new ClientDynamicValue();

		/// <summary>
		/// If two entries share an id, the first one in the list wins.
		/// </summary>
		public Consumable SearchConsumable(int id)
		{
			return Consumables.Find(c => c.Id == id);
		}

		/// <summary>
		/// Uses string equality, so a null guid matches only an avatar whose Guid is also null.
		/// </summary>
		public Avatar SearchAvatar(string guid)
		{
			return Avatars.Find(a => a.Guid == guid);
		}

		public Equipment SearchEquipment(string guid)
		{
			return Equipments.Find(e => e.Guid == guid);
		}

		/// <summary>
		/// FindAll returns a new list, so adding to or removing from the result leaves
		/// QuestData.Quests unchanged.
		/// </summary>
		public List<Quest> GetActivityQuests(int module)
		{
			return QuestData.Quests.FindAll(q => q.Module == module);
		}

		public PlayerRecord GetFriendInfoById(int playerId)
		{
			return Friends.Find(f => f.PlayerId == playerId);
		}

		/// <summary>
		/// The friend in assist slot index, or null for an empty slot.
		/// </summary>
		public PlayerRecord GetAssFriendInfoByAssIndex(int index)
		{
			// Only the upper bound is checked. With three assist friends, index 2 gives the third
			// one and index 3 gives null, but a negative index throws. A null entry stored in the
			// list is returned as it is.
			return index < AssistFriends.Count ? AssistFriends[index] : null;
		}

		public bool IsFriendAssistingByIndex(int friendIndex)
		{
			// Friends[friendIndex] is read only for non-null assist entries. With no such entries
			// an out-of-range friendIndex returns false; otherwise it throws.
			return AssistFriends.Exists(f => f != null && f.PlayerId == Friends[friendIndex].PlayerId);
		}

		public Area GetArea(int areaId)
		{
			// Searches the area list filled at login, not the player's own data.
			return SysLocalDataBase.LocalDataBase.LocalAreaData.AreaList.Find(a => a.AreaID == areaId);
		}
	}
}

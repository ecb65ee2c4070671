/*
 * Complete player snapshot exchanged by protobuf-net: identity and level, currencies and VIP
 * level, items, quests, PVE, guild and combat data, avatars, gear and skills, stamina pools, mines
 * and friends, world boss and tower state, and per-activity records. Members are declared out of
 * numeric order; only the field numbers matter on the wire, and they fall into bands such as 10 to
 * 19, 20 to 30, 40 to 41 and 60 to 92.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class Player : IExtensible {
    [ProtoMember(1)] public int playerId { get; set; }
    [ProtoMember(2)] public string name { get; set; }
    [ProtoMember(3)] public int level { get; set; }
    [ProtoMember(60)] public int gameMoney { get; set; }
    [ProtoMember(61)] public int realMoney { get; set; }
    [ProtoMember(62)] public int vipLevel { get; set; }
    [ProtoMember(63)] public List<Consumable> consumables { get; } = new List<Consumable>();
    [ProtoMember(64)] public List<Goods> goods { get; } = new List<Goods>();
    [ProtoMember(65)] public int integration { get; set; }
    [ProtoMember(66)] public List<IntegrationWelfareInfo> integrationWelfareInfos { get; } = new List<IntegrationWelfareInfo>();
    [ProtoMember(90)] public List<Quest> quests { get; } = new List<Quest>();
    [ProtoMember(91)] public int canPickDailyQuestsCount { get; set; }
    [ProtoMember(92)] public int canPickGoalQuestsCount { get; set; }
    /// <summary>
    /// Nested messages such as these remain null when the sender omits them, unlike the list
    /// members, which start empty.
    /// </summary>
    [ProtoMember(40)] public PVE_PlayerData pvePlayerData { get; set; }
    [ProtoMember(41)] public PVE_GamingData pveGamingData { get; set; }
    [ProtoMember(20)] public GuildMiniInfo guildMiniInfo { get; set; }
    [ProtoMember(21)] public GuildInfo guildInfo { get; set; }
    [ProtoMember(30)] public GuildCombatData guildCombatData { get; set; }
    /// <summary>
    /// Fields 10 to 19 come after higher numbers in the source; reordering declarations is
    /// harmless, while changing a number breaks compatibility.
    /// </summary>
    [ProtoMember(10)] public List<Avatar> avatars { get; } = new List<Avatar>();
    [ProtoMember(11)] public List<Equipment> equipments { get; } = new List<Equipment>();
    [ProtoMember(12)] public List<Skill> skills { get; } = new List<Skill>();
    [ProtoMember(13)] public int activeCheerPosition { get; set; }
    [ProtoMember(14)] public int soul { get; set; }
    [ProtoMember(15)] public int reputation { get; set; }
    [ProtoMember(16)] public int stamina { get; set; }
    /// <summary>
    /// Each stamina value travels with its maximum as a separate field; no code here caps one by
    /// the other.
    /// </summary>
    [ProtoMember(17)] public int maxStamina { get; set; }
    [ProtoMember(18)] public int pvpStamina { get; set; }
    [ProtoMember(19)] public int maxPvpStamina { get; set; }
    [ProtoMember(80)] public List<MineInfo> mines { get; } = new List<MineInfo>();
    [ProtoMember(81)] public List<PlayerRecord> friends { get; } = new List<PlayerRecord>();
    [ProtoMember(82)] public List<PlayerRecord> assistFriends { get; } = new List<PlayerRecord>();
    [ProtoMember(83)] public WorldBoss_Data worldBoss { get; set; }
    [ProtoMember(50)] public TowerInfo towerInfo { get; set; }
    [ProtoMember(70)] public PlayerTreasureBowlActivityInfo treasureBowl { get; set; }
    [ProtoMember(71)] public PlayerFirstGetActivityInfo firstGet { get; set; }
    [ProtoMember(72)] public PlayerCycleActivityInfo cycle { get; set; }
    [ProtoMember(73)] public PlayerSinglePurchaseActivityInfo singlePurchase { get; set; }
    [ProtoMember(74)] public JiangHuWelfareMiniInfo jiangHuWelfare { get; set; }
    [ProtoMember(75)] public PlayerRageActivityInfo rage { get; set; }
    [ProtoMember(76)] public PlayerPurchaseAccumulateActivityInfo purchaseAccumulate { get; set; }
    [ProtoMember(77)] public PlayerCostAccumulateActivityInfo costAccumulate { get; set; }
    /// <summary>
    /// Activity ids form a repeated integer field; decoding appends, so merging into a reused
    /// Player instance accumulates entries.
    /// </summary>
    [ProtoMember(78)] public List<int> validActivityIds { get; } = new List<int>();
    [ProtoMember(79)] public PlayerExchangeActivityInfo exchange { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

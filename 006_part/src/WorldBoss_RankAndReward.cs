/*
 * Protobuf message with a rankRecords list of PlayerRecord (field 1), selfPlayerRecord and
 * selfRank (fields 2 and 3), a WorldBoss_BossInfo (4), and lastDamagePlayer and lastLuckyPlayer (5
 * and 6).
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class WorldBoss_RankAndReward : IExtensible {
    /// <summary>
    /// Created with the object and filled in place on reading, so it is empty rather than null.
    /// </summary>
    [ProtoMember(1)] public List<PlayerRecord> rankRecords { get; } = new List<PlayerRecord>();
    [ProtoMember(2)] public PlayerRecord selfPlayerRecord { get; set; }
    /// <summary>
    /// A plain int, so it reads as zero when the field is absent.
    /// </summary>
    [ProtoMember(3)] public int selfRank { get; set; }
    [ProtoMember(4)] public WorldBoss_BossInfo bossInfo { get; set; }
    [ProtoMember(5)] public PlayerRecord lastDamagePlayer { get; set; }
    [ProtoMember(6)] public PlayerRecord lastLuckyPlayer { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Public view of one guild: id, name, level, member count and money at fields 1 to 5, display data
 * and leader at 20 to 23, and two timestamps at 30 and 31.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class GuildRecord : IExtensible {
    [ProtoMember(1)] public int guildId { get; set; }
    [ProtoMember(2)] public string guildName { get; set; }
    [ProtoMember(3)] public int guildLevel { get; set; }
    [ProtoMember(4)] public int currentGuildMemberCount { get; set; }
    [ProtoMember(5)] public long currentGuildMoney { get; set; }
    [ProtoMember(20)] public int guildIcon { get; set; }
    [ProtoMember(21)] public int guildRank { get; set; }
    [ProtoMember(22)] public string outsideAnnouncement { get; set; }
    [ProtoMember(23)] public PlayerRecord guildLeader { get; set; }
    /// <summary>
    /// Fields 30 and 31 are long timestamps; their numbers, like all others here, define the wire
    /// format and must not be reused.
    /// </summary>
    [ProtoMember(30)] public long beatenEndTime { get; set; }
    [ProtoMember(31)] public long lastRevengeeTime { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

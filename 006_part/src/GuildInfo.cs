/*
 * Full guild state received by protobuf-net: level, icon, total money, applicant count, the last
 * inside-announcement change time, the leader, task refresh count, plus refreshing players and
 * building entries.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class GuildInfo : IExtensible {
    [ProtoMember(1)] public int guildLevel { get; set; }
    [ProtoMember(20)] public int guildIcon { get; set; }
    [ProtoMember(21)] public long totalGuildMoney { get; set; }
    [ProtoMember(22)] public int applicantCount { get; set; }
    [ProtoMember(23)] public long lastInsideAnnouncementChangeTime { get; set; }
    [ProtoMember(24)] public PlayerRecord guildLeader { get; set; }
    [ProtoMember(25)] public int refreshTaskCount { get; set; }
    /// <summary>
    /// Both repeated fields are get-only lists created empty, so code can iterate them without a
    /// null check.
    /// </summary>
    [ProtoMember(26)] public List<PlayerRecord> refreshPlayers { get; } = new List<PlayerRecord>();
    [ProtoMember(27)] public List<GuildBuildingInfo> buildingInfos { get; } = new List<GuildBuildingInfo>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

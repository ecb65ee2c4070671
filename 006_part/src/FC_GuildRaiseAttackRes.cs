/*
 * Protobuf-net reply with result and errMsg, a GuildRecord, a list of GuildDefendPositionInfo and
 * a GuildCombatData, as fields 1 to 5.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class FC_GuildRaiseAttackRes : IExtensible {
    [ProtoMember(1)] public int result { get; set; }
    [ProtoMember(2)] public string errMsg { get; set; }
    [ProtoMember(3)] public GuildRecord guildRecord { get; set; }
    /// <summary>
    /// Getter-only and created empty, so it is never null; the single-object fields around it stay
    /// null when absent.
    /// </summary>
    [ProtoMember(4)] public List<GuildDefendPositionInfo> defendPositionInfos { get; } = new List<GuildDefendPositionInfo>();
    [ProtoMember(5)] public GuildCombatData guildCombatData { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

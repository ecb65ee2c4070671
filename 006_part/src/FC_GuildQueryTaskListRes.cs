/*
 * Protobuf-net reply with result and errMsg, a GuildTask list, two int counters and a PlayerRecord
 * list, as fields 1 to 6.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class FC_GuildQueryTaskListRes : IExtensible {
    [ProtoMember(1)] public int result { get; set; }
    [ProtoMember(2)] public string errMsg { get; set; }
    /// <summary>
    /// Both lists here are getter-only and start empty; the two counters are separate fields, not
    /// derived from either list's length.
    /// </summary>
    [ProtoMember(3)] public List<GuildTask> tasks { get; } = new List<GuildTask>();
    [ProtoMember(4)] public int refreshTaskCount { get; set; }
    [ProtoMember(5)] public int taskRefreshGotCount { get; set; }
    [ProtoMember(6)] public List<PlayerRecord> refreshPlayers { get; } = new List<PlayerRecord>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

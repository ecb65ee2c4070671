/*
 * Protobuf-net reply with result and errMsg, a list of GuildRecord as field 3 and an int
 * totalCount as field 4.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class FC_GuildQueryRankListRes : IExtensible {
    [ProtoMember(1)] public int result { get; set; }
    [ProtoMember(2)] public string errMsg { get; set; }
    [ProtoMember(3)] public List<GuildRecord> guildRecords { get; } = new List<GuildRecord>();
    /// <summary>
    /// Sent separately from the list, so nothing in this class ties it to guildRecords.Count.
    /// </summary>
    [ProtoMember(4)] public int totalCount { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

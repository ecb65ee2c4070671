/*
 * Reply for last week's tower ranking, decoded by protobuf-net: a result code and error text, the
 * player's layer, score and rank, then the ranked records.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class GC_TowerQueryLastWeekRankRes : IExtensible {
    [ProtoMember(1)] public int result { get; set; }
    [ProtoMember(2)] public string errMsg { get; set; }
    [ProtoMember(3)] public int layer { get; set; }
    [ProtoMember(4)] public int score { get; set; }
    [ProtoMember(5)] public int rank { get; set; }
    /// <summary>
    /// Get-only and created empty, so it is never null; decoding appends each received record.
    /// </summary>
    [ProtoMember(6)] public List<PlayerRecord> records { get; } = new List<PlayerRecord>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

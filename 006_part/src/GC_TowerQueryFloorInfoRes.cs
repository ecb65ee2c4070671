/*
 * Protobuf-net contract with result, errMsg and three repeated lists: int npcIds and two
 * Consumable reward lists at tags 4 and 5.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class GC_TowerQueryFloorInfoRes : IExtensible {
    [ProtoMember(1)] public int result { get; set; }
    [ProtoMember(2)] public string errMsg { get; set; }
    [ProtoMember(3)] public List<int> npcIds { get; } = new List<int>();
    /// <summary>
    /// Each list here is get-only and pre-created, so decoding appends entries. A list whose tag
    /// never appears stays empty rather than null.
    /// </summary>
    [ProtoMember(4)] public List<Consumable> completedRewards { get; } = new List<Consumable>();
    [ProtoMember(5)] public List<Consumable> firstPassRewards { get; } = new List<Consumable>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Protobuf-net contract with result, errMsg, a bool alreadyGot at tag 3 and a repeated Consumable
 * list at tag 4.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class GC_TowerGetRewardRes : IExtensible {
    [ProtoMember(1)] public int result { get; set; }
    [ProtoMember(2)] public string errMsg { get; set; }
    [ProtoMember(3)] public bool alreadyGot { get; set; }
    /// <summary>
    /// The list is get-only and created with the object, so decoding appends to it. Without tag 4
    /// entries it stays empty, not null.
    /// </summary>
    [ProtoMember(4)] public List<Consumable> rewards { get; } = new List<Consumable>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

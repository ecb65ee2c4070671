/*
 * Mystery shop state: counts of free and non-free uses, the long time of the next change, and a
 * goods list of MysteryGoodInfo entries, created empty and appended to on decode.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class MysteryShopInfo : IExtensible {
    [ProtoMember(1)] public int freeTimes { get; set; }
    [ProtoMember(2)] public int notFreeTimes { get; set; }
    [ProtoMember(3)] public long nextChangeTime { get; set; }
    [ProtoMember(4)] public List<MysteryGoodInfo> goods { get; } = new List<MysteryGoodInfo>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Welfare details: a long close time, description text, the good id to claim, and a consumables
 * list created empty and extended as entries are decoded.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class JiangHuWelfareInfo : IExtensible {
    [ProtoMember(1)] public long closeTime { get; set; }
    [ProtoMember(2)] public string description { get; set; }
    [ProtoMember(3)] public int claimGoodId { get; set; }
    [ProtoMember(4)] public List<Consumable> consumables { get; } = new List<Consumable>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

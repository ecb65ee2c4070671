/*
 * Protobuf-net contract pairing shop state at tag 3 with two int amounts and a repeated Consumable
 * list. Its tag layout is identical to the mystery shop change contract.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class GC_MysteryShopBuyRes : IExtensible {
    [ProtoMember(1)] public int result { get; set; }
    [ProtoMember(2)] public string errMsg { get; set; }
    [ProtoMember(3)] public MysteryShopInfo shopInfo { get; set; }
    [ProtoMember(4)] public int gameMoney { get; set; }
    [ProtoMember(5)] public int realMoney { get; set; }
    /// <summary>
    /// This pre-built, get-only list is filled by Add during decoding. It is empty rather than null
    /// when tag 6 is missing.
    /// </summary>
    [ProtoMember(6)] public List<Consumable> consumables { get; } = new List<Consumable>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

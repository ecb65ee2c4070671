/*
 * Protobuf-net message with two ints under tags 1 and 2. Zero values are omitted, and unknown
 * fields persist in the extension object.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CG_MysteryShopBuyReq : IExtensible {
    [ProtoMember(1)] public int shopType { get; set; }
    [ProtoMember(2)] public int mysteryGoodId { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

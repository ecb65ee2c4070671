/*
 * Protobuf-net message with one int under tag 1. Zero is not encoded, and unknown fields are kept
 * in the extension object.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CG_MysteryShopChangeReq : IExtensible {
    [ProtoMember(1)] public int shopType { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

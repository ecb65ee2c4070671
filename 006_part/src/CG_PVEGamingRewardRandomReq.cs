/*
 * Protobuf-net message with one bool under tag 1. False is not written, and unknown fields are
 * kept in the extension object.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CG_PVEGamingRewardRandomReq : IExtensible {
    [ProtoMember(1)] public bool close { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

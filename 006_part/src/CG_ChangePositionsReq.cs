/*
 * Protobuf-net message holding one AvatarPosInfo under tag 1. A null value is left out of the
 * encoding, and unknown fields go to the extension object.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CG_ChangePositionsReq : IExtensible {
    [ProtoMember(1)] public AvatarPosInfo avatarPosInfo { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

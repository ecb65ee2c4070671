/*
 * Protobuf message with a single int, playerId, at field 1. It is zero if the field is absent when
 * decoding.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CF_QueryPlayerAvatarReq : IExtensible {
    [ProtoMember(1)] public int playerId { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

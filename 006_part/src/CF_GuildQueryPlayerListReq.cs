/*
 * Protobuf message with a single int, defendPosId, at field 1. If the field is absent on decode,
 * it stays zero.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CF_GuildQueryPlayerListReq : IExtensible {
    [ProtoMember(1)] public int defendPosId { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Protobuf message with int ownerId at field 1 and int mineId at field 2, plus extension data for
 * unknown fields.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CF_MineRobReq : IExtensible {
    [ProtoMember(1)] public int ownerId { get; set; }
    [ProtoMember(2)] public int mineId { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

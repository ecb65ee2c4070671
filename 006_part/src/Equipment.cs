/*
 * Protobuf-net message describing one item through string guid, int resourceId, string avatarGuid,
 * int level and int breakthoughtLevel as fields 1 to 5; null strings and zero ints are left off
 * the wire.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class Equipment : IExtensible {
    [ProtoMember(1)] public string guid { get; set; }
    [ProtoMember(2)] public int resourceId { get; set; }
    [ProtoMember(3)] public string avatarGuid { get; set; }
    [ProtoMember(4)] public int level { get; set; }
    [ProtoMember(5)] public int breakthoughtLevel { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

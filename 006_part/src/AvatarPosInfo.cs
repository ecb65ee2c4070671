/*
 * Protobuf message pairing an avatar guid (tag 1) with a position and a position type (tags 2 and
 * 3).
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class AvatarPosInfo : IExtensible {
    [ProtoMember(1)] public string guid { get; set; }
    [ProtoMember(2)] public int pos { get; set; }
    [ProtoMember(3)] public int posType { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

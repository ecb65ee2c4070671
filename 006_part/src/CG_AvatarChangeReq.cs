/*
 * Protobuf message with int position at field 1 and two strings, oldAvatarGuid at 2 and
 * newAvatarGuid at 3. Null strings are omitted when encoding.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CG_AvatarChangeReq : IExtensible {
    [ProtoMember(1)] public int position { get; set; }
    [ProtoMember(2)] public string oldAvatarGuid { get; set; }
    [ProtoMember(3)] public string newAvatarGuid { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

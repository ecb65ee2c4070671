/*
 * Protobuf-net contract whose Player sits at tag 3 even though it is declared first. Tags, not
 * declaration order, fix the wire layout, and an absent player reads as null.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class GC_GetTutorialAvatarAndSetPlayerNameRes : IExtensible {
    [ProtoMember(3)] public Player player { get; set; }
    [ProtoMember(1)] public int result { get; set; }
    [ProtoMember(2)] public string errMsg { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Protobuf message with one int member, type, written as field number 1. Unknown fields go to
 * extensionObject.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CF_GuildQueryCombatListReq : IExtensible {
    [ProtoMember(1)] public int type { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

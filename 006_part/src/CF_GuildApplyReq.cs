/*
 * Protobuf message whose single int field 1 carries guildId. Unknown fields go to extensionObject.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CF_GuildApplyReq : IExtensible {
    [ProtoMember(1)] public int guildId { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Protobuf message holding one string, guildName, as field 1. A null value is left out of the
 * encoded output.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CF_GuildCreateReq : IExtensible {
    [ProtoMember(1)] public string guildName { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

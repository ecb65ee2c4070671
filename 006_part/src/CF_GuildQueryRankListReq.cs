/*
 * Protobuf message with a string guildName at field 1 and an int rank at field 2. A null guildName
 * is not written.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CF_GuildQueryRankListReq : IExtensible {
    [ProtoMember(1)] public string guildName { get; set; }
    [ProtoMember(2)] public int rank { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

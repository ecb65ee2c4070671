/*
 * Protobuf message with two int fields, guildId as field 1 and posId as field 2. Both stay zero
 * when absent from the input.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CF_GuildOccupyDefendPosReq : IExtensible {
    [ProtoMember(1)] public int guildId { get; set; }
    [ProtoMember(2)] public int posId { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

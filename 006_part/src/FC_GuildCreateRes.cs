/*
 * Protobuf-net reply with an int result and string errMsg, then GuildInfo and GuildMiniInfo
 * sub-messages as fields 3 and 4; either stays null when absent.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class FC_GuildCreateRes : IExtensible {
    [ProtoMember(1)] public int result { get; set; }
    [ProtoMember(2)] public string errMsg { get; set; }
    [ProtoMember(3)] public GuildInfo guildInfo { get; set; }
    [ProtoMember(4)] public GuildMiniInfo guildMiniInfo { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

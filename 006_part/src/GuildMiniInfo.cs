/*
 * The player's own guild summary: guild id and role id at fields 1 and 2, then guild money, the
 * last viewed announcement time and a refresh count from field 20 on.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class GuildMiniInfo : IExtensible {
    [ProtoMember(1)] public int guildId { get; set; }
    [ProtoMember(2)] public int roleId { get; set; }
    [ProtoMember(20)] public int guildMoney { get; set; }
    [ProtoMember(21)] public long lastViewInsideAnnouncementTime { get; set; }
    [ProtoMember(22)] public int taskRefreshGotCount { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Links a defend position id to two nested player records, one for the defender and one for the
 * conqueror; either stays null when the message omits it.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class GuildDefendPositionInfo : IExtensible {
    [ProtoMember(1)] public int posId { get; set; }
    [ProtoMember(2)] public PlayerRecord defenderRecord { get; set; }
    [ProtoMember(3)] public PlayerRecord conquerRecord { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

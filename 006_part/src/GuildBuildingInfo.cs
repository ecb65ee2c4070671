/*
 * Pairs a guild building type with its level; the field numbers start at 20, and senders must use
 * those same numbers.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class GuildBuildingInfo : IExtensible {
    [ProtoMember(20)] public int buildingType { get; set; }
    [ProtoMember(21)] public int buildingLevel { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

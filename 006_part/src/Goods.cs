/*
 * Describes one shop good: its id, status, the VIP and player levels at which it is shown, a
 * player level and a guild level limit, all as protobuf integers.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class Goods : IExtensible {
    [ProtoMember(1)] public int goodsId { get; set; }
    [ProtoMember(2)] public int status { get; set; }
    [ProtoMember(3)] public int showVipLevel { get; set; }
    [ProtoMember(4)] public int showPlayerLevel { get; set; }
    [ProtoMember(5)] public int playerLevel { get; set; }
    [ProtoMember(6)] public int guildLevelLimit { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

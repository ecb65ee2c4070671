/*
 * Protobuf message joining a WorldBoss_RankAndReward (field 1) and a WorldBoss_FriendFeed (field
 * 2); either one stays null if the sender omits it.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class WorldBoss_ActiveState_ViewResult : IExtensible {
    [ProtoMember(1)] public WorldBoss_RankAndReward rankAndReward { get; set; }
    [ProtoMember(2)] public WorldBoss_FriendFeed friendFeed { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

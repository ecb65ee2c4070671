/*
 * Protobuf message with a single int field, sceneId (field 1); other fields are kept in the
 * extension object.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class WorldBoss_ActiveState_ViewBattle : IExtensible {
    [ProtoMember(1)] public int sceneId { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

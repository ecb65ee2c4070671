/*
 * Protobuf message for a boss: hpMax as a long (field 1), bossId as an int (field 2) and bossName
 * as a string (field 3).
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class WorldBoss_BossInfo : IExtensible {
    [ProtoMember(1)] public long hpMax { get; set; }
    [ProtoMember(2)] public int bossId { get; set; }
    [ProtoMember(3)] public string bossName { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Protobuf message with worldBossStatus, endTime and intervalTimeSeconds (fields 1 to 3), plus
 * nested WorldBoss_BossInfo and WorldBoss_ActiveState_ViewBattle messages (fields 4 and 5).
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class WorldBoss_Data : IExtensible {
    [ProtoMember(1)] public int worldBossStatus { get; set; }
    [ProtoMember(2)] public long endTime { get; set; }
    [ProtoMember(3)] public int intervalTimeSeconds { get; set; }
    /// <summary>
    /// This and viewBattle are null whenever the sender leaves them out.
    /// </summary>
    [ProtoMember(4)] public WorldBoss_BossInfo bossInfo { get; set; }
    [ProtoMember(5)] public WorldBoss_ActiveState_ViewBattle viewBattle { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

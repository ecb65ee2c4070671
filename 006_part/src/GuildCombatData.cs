/*
 * Guild combat state: a stage, a combat count, and three long timestamps for invincibility end,
 * the last count reset and the combat end, tied to field numbers 1 to 5.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class GuildCombatData : IExtensible {
    [ProtoMember(1)] public int stage { get; set; }
    [ProtoMember(2)] public int combatCount { get; set; }
    [ProtoMember(3)] public long tomorrowInvinceTimeEnd { get; set; }
    [ProtoMember(4)] public long lastCombatCountResetTime { get; set; }
    [ProtoMember(5)] public long combatEndTime { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

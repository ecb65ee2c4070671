/*
 * Protobuf message of two int counts, canPickDailyQuestsCount (field 1) and canPickGoalQuestsCount
 * (field 2); unknown fields go to extension data.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class QuestQuick : IExtensible {
    [ProtoMember(1)] public int canPickDailyQuestsCount { get; set; }
    [ProtoMember(2)] public int canPickGoalQuestsCount { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Protobuf message with an int rank (field 1) and a bool isGetWeekReward (field 2), which is false
 * when absent.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class TowerMiniInfo : IExtensible {
    [ProtoMember(1)] public int rank { get; set; }
    [ProtoMember(2)] public bool isGetWeekReward { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

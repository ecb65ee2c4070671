/*
 * One month card: its id plus two long timestamps, the dead time and the last pick time, at
 * protobuf fields 1 to 3.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class OneMonthCardMiniInfo : IExtensible {
    [ProtoMember(1)] public int monthCardId { get; set; }
    [ProtoMember(2)] public long deadTime { get; set; }
    [ProtoMember(3)] public long lastPickTime { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

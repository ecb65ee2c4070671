/*
 * Protobuf message with closeTime as a long (field 1) and leftCount as an int (field 2); other
 * fields land in the extension object.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class PlayerTreasureBowlActivityInfo : IExtensible {
    [ProtoMember(1)] public long closeTime { get; set; }
    [ProtoMember(2)] public int leftCount { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * One attribute change: an integer attribute type and a float value, the float sent as a 32-bit
 * protobuf field.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class PVE_PropertyModifier : IExtensible {
    [ProtoMember(1)] public int attributeType { get; set; }
    [ProtoMember(2)] public float attributeValue { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

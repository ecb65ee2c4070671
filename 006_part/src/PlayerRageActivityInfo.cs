/*
 * Protobuf message with one long field, closeTime, as field 1; fields it does not know go to its
 * extension object.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class PlayerRageActivityInfo : IExtensible {
    [ProtoMember(1)] public long closeTime { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

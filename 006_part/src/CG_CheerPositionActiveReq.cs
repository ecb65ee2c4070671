/*
 * Protobuf-net message with one int position under tag 1. A value of 0 is omitted, and unknown
 * wire fields are kept in the extension object.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CG_CheerPositionActiveReq : IExtensible {
    [ProtoMember(1)] public int position { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

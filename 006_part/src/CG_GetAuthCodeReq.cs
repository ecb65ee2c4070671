/*
 * Protobuf-net message with one string under tag 1. A null value is not written, and unknown
 * fields go to the extension object.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CG_GetAuthCodeReq : IExtensible {
    [ProtoMember(1)] public string code { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Protobuf message carrying one string, name, as field 1. A null name is not written when
 * serializing.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CF_ChangeNameReq : IExtensible {
    [ProtoMember(1)] public string name { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

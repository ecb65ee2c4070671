/*
 * Protobuf-net message with two ints under tags 1 and 2. Zeros are omitted, and unknown fields are
 * kept in the extension object.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CG_IntegrationWelfarePickReq : IExtensible {
    [ProtoMember(1)] public int id { get; set; }
    [ProtoMember(2)] public int resourceId { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

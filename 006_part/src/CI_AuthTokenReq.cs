/*
 * Protobuf-net message pairing a string token (field 1) with an int areaId (field 2); a null token
 * is not written.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CI_AuthTokenReq : IExtensible {
    [ProtoMember(1)] public string token { get; set; }
    [ProtoMember(2)] public int areaId { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

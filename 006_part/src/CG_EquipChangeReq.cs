/*
 * Protobuf-net message with three GUID strings under tags 1 to 3. Null strings are not encoded,
 * and unknown fields persist in the extension object.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CG_EquipChangeReq : IExtensible {
    [ProtoMember(1)] public string avatarGuid { get; set; }
    [ProtoMember(2)] public string equipmentGuid { get; set; }
    [ProtoMember(3)] public string oldEquipmentGuid { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

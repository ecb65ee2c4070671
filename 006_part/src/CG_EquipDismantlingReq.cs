/*
 * Protobuf-net message with a repeated string field under tag 1. Unknown wire fields are kept in
 * the extension object.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CG_EquipDismantlingReq : IExtensible {
    /// <summary>
    /// The list is get-only and created up front, so deserialization appends to it. An empty list
    /// writes nothing.
    /// </summary>
    [ProtoMember(1)] public List<string> equipmentGuids { get; } = new List<string>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

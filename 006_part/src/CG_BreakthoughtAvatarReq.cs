/*
 * Protobuf message with string avatarGuid at 1, repeated string costGuids at 2 and bool useItem at
 * 3. costGuids is a getter-only list that starts empty, so decoding appends to it and it is never
 * null.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CG_BreakthoughtAvatarReq : IExtensible {
    [ProtoMember(1)] public string avatarGuid { get; set; }
    [ProtoMember(2)] public List<string> costGuids { get; } = new List<string>();
    [ProtoMember(3)] public bool useItem { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

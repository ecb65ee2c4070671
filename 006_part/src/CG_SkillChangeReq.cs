/*
 * Protobuf-net message with three GUID strings under tags 1 to 3 and an int under tag 4. Unknown
 * fields are kept in the extension object.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CG_SkillChangeReq : IExtensible {
    [ProtoMember(1)] public string avatarGuid { get; set; }
    [ProtoMember(2)] public string skillGuid { get; set; }
    [ProtoMember(3)] public string offSkillGuid { get; set; }
    /// <summary>
    /// Null strings and a skillType of 0 are not encoded, so they read back as null and 0.
    /// </summary>
    [ProtoMember(4)] public int skillType { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Protobuf-net message with two ints at tags 1 and 3 and a string at tag 2. Unknown fields are
 * kept in the extension object.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CG_GetTutorialAvatarAndSetPlayerNameReq : IExtensible {
    /// <summary>
    /// Ints equal to 0 and a null playerName are not written, so they read back as 0 and null.
    /// </summary>
    [ProtoMember(1)] public int avatarResourceId { get; set; }
    [ProtoMember(2)] public string playerName { get; set; }
    [ProtoMember(3)] public int tutorialId { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Protobuf message with two int fields, oldFriendId at 1 and newFriendId at 2. Unset values stay
 * zero.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CF_MineChangeAssistFriendReq : IExtensible {
    [ProtoMember(1)] public int oldFriendId { get; set; }
    [ProtoMember(2)] public int newFriendId { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Protobuf message with no declared fields and one nested contract that the outer message does not
 * hold as a member.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CA_BindAccountCheckEmailReq : IExtensible {
    [ProtoContract] public class LocalBindAccountCheckEmailReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

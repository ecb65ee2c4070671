/*
 * Protobuf message with no declared fields and one nested contract that it does not hold as a
 * member.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CA_ResetPasswordReq : IExtensible {
    /// <summary>
    /// The nested contract is serialized apart from this one.
    /// </summary>
    [ProtoContract] public class LocalResetPasswordReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

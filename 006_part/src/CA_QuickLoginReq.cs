/*
 * Protobuf message with no declared fields and two nested contracts, neither held as a member of
 * the outer message.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CA_QuickLoginReq : IExtensible {
    /// <summary>
    /// Each nested type carries its own extension data; serializing the outer message writes none
    /// of theirs.
    /// </summary>
    [ProtoContract] public class LocalQuickLoginReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract] public class KunlunQuickLoginReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Protobuf message with no declared fields and two nested contracts, neither of which it holds as
 * a member.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CA_BindAccountReq : IExtensible {
    /// <summary>
    /// Nested contracts serialize apart from the outer message; extension data read for one is not
    /// seen by the other.
    /// </summary>
    [ProtoContract] public class LocalBindAccountReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract] public class KunlunBindAccountReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

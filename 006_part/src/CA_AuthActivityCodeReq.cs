/*
 * Protobuf message with two nested contracts and no declared fields; the outer message holds no
 * member of either nested type.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CA_AuthActivityCodeReq : IExtensible {
    /// <summary>
    /// Each nested type is a separate contract, serialized on its own and keeping its own extension
    /// data.
    /// </summary>
    [ProtoContract] public class LocalAuthActivityCodeReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract] public class KunlunAuthActivityCodeReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

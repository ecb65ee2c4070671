/*
 * Protobuf message carrying an account at tag 1 and a password at tag 2, plus two nested contracts
 * without members.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CA_CreateAccountReq : IExtensible {
    [ProtoMember(1)] public string account { get; set; }
    [ProtoMember(2)] public string password { get; set; }
    /// <summary>
    /// Neither nested type is a field here: account and password travel as fields of this outer
    /// message itself, and a null string is simply not written.
    /// </summary>
    [ProtoContract] public class LocalCreateAccountReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract] public class KunlunCreateAccountReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

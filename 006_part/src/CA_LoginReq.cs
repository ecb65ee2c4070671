/*
 * Protobuf login message: its only declared field, tag 1, holds a LocalLoginReq with an account
 * and a password. Besides LocalLoginReq it nests sixteen contracts that declare no members and
 * that no field of the outer message refers to. To build a request, set localLoginReq to a filled
 * LocalLoginReq; left null, tag 1 is not written and reads back as null. Fields at any other tag
 * are held in the outer message's extension object.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CA_LoginReq : IExtensible {
    /// <summary>
    /// Tag 1 of the outer message; the nested message is written as a length-delimited sub-message,
    /// so its own tags 1 and 2 do not clash with the outer numbering.
    /// </summary>
    [ProtoMember(1)] public LocalLoginReq localLoginReq { get; set; }
    [ProtoContract] public class LocalLoginReq : IExtensible {
        /// <summary>
        /// Account and password are plain strings; a null one is not written and, when absent,
        /// reads back as null.
        /// </summary>
        [ProtoMember(1)] public string account { get; set; }
        [ProtoMember(2)] public string password { get; set; }
        /// <summary>
        /// LocalLoginReq keeps its own extension object, apart from the outer message's.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// This and every nested type below declare no members, so any fields read into one are kept
    /// only in its extension object; the outer message holds none of them.
    /// </summary>
    [ProtoContract] public class KunlunLoginReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract] public class Area91LoginReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract] public class DuokuLoginReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract] public class DownJoyLoginReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract] public class QiHu360LoginReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract] public class XiaoMiLoginReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract] public class WanDouJiaLoginReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract] public class OppoLoginReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract] public class UCLoginReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract] public class MengXiangLoginReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract] public class JinSanLoginReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract] public class KuaiBoLoginReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract] public class AnZhiLoginReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract] public class Kunlun_TW_AndroidLoginReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [ProtoContract] public class Kunlun_TW_IOSLoginReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Adding a field to any of these nested types needs a ProtoMember with a tag unique within
    /// that type.
    /// </summary>
    [ProtoContract] public class XXWan_M_LoginReq : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// Fields sent to this message at tags other than 1 end up here and are written back when the
    /// message is serialized again.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Protobuf-net message with one bool under tag 1. False is the default, so it is not written, and
 * unknown fields are kept in the extension object.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CG_PVEGamingBattleResultReq : IExtensible {
    [ProtoMember(1)] public bool win { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

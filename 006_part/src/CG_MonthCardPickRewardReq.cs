/*
 * Protobuf-net message with a single int under tag 1. A value of 0 is omitted, and unrecognized
 * fields are kept in the extension object.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CG_MonthCardPickRewardReq : IExtensible {
    [ProtoMember(1)] public int monthCardId { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

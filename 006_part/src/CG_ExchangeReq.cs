/*
 * Protobuf-net message with two ints under tags 1 and 2, with unknown fields kept in the extension
 * object.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CG_ExchangeReq : IExtensible {
    /// <summary>
    /// Zero values of either int are defaults, so they are not written and read back as 0.
    /// </summary>
    [ProtoMember(1)] public int activityId { get; set; }
    [ProtoMember(2)] public int exchangeId { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

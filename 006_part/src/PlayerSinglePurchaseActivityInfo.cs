/*
 * Protobuf message pairing closeTime (field 1) with a list of SinglePurchaseInfo entries (field
 * 2).
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class PlayerSinglePurchaseActivityInfo : IExtensible {
    [ProtoMember(1)] public long closeTime { get; set; }
    /// <summary>
    /// Created with the object and filled in place on reading, so it is empty rather than null.
    /// </summary>
    [ProtoMember(2)] public List<SinglePurchaseInfo> singlePurchaseInfos { get; } = new List<SinglePurchaseInfo>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

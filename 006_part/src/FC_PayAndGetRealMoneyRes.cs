/*
 * Protobuf-net reply combining a result code and error text with a nested activity record and a
 * repeated list of strings.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class FC_PayAndGetRealMoneyRes : IExtensible {
    [ProtoMember(1)] public int result { get; set; }
    [ProtoMember(2)] public string errMsg { get; set; }
    /// <summary>
    /// Null unless the sender wrote tag 3.
    /// </summary>
    [ProtoMember(3)] public PlayerTreasureBowlActivityInfo treasureBowl { get; set; }
    /// <summary>
    /// Get-only and built at construction, so it is empty rather than null when no strings arrive;
    /// protobuf-net appends each repeated entry in wire order.
    /// </summary>
    [ProtoMember(4)] public List<string> messages { get; } = new List<string>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

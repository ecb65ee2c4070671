/*
 * Protobuf message with four int fields, moneyAmount, canPickCount, pickedCount and maxPickCount
 * (fields 1 to 4), and a rewards list of Consumable (field 5).
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class SinglePurchaseInfo : IExtensible {
    [ProtoMember(1)] public int moneyAmount { get; set; }
    [ProtoMember(2)] public int canPickCount { get; set; }
    [ProtoMember(3)] public int pickedCount { get; set; }
    [ProtoMember(4)] public int maxPickCount { get; set; }
    /// <summary>
    /// Created with the object, so it is empty rather than null when no rewards arrive.
    /// </summary>
    [ProtoMember(5)] public List<Consumable> rewards { get; } = new List<Consumable>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

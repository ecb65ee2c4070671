/*
 * Same shape as the cost accumulate record: a long close time, an accumulated value and an
 * appendable list of step integers, at fields 1 to 3.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class PlayerPurchaseAccumulateActivityInfo : IExtensible {
    [ProtoMember(1)] public long closeTime { get; set; }
    [ProtoMember(2)] public int accumulateValue { get; set; }
    [ProtoMember(3)] public List<int> steps { get; } = new List<int>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

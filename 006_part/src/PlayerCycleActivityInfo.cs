/*
 * Cycle activity state as two integers: the current cycle and the remaining free times, at fields
 * 1 and 2.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class PlayerCycleActivityInfo : IExtensible {
    [ProtoMember(1)] public int currentCycle { get; set; }
    [ProtoMember(2)] public int leftFreeTimes { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Protobuf message whose only declared field is the reward list at tag 50; it is get-only, so
 * deserialization fills the created list.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class BattleRecord : IExtensible {
    [ProtoMember(50)] public List<Consumable> rewards { get; } = new List<Consumable>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

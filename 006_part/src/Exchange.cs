/*
 * Protobuf-net message with an int exchangeId, two Consumable lists for costs and rewards, and an
 * int leftCount, as fields 1 to 4.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class Exchange : IExtensible {
    [ProtoMember(1)] public int exchangeId { get; set; }
    /// <summary>
    /// Both lists are getter-only and start empty, so they are never null and deserialization
    /// appends into these same instances.
    /// </summary>
    [ProtoMember(2)] public List<Consumable> costs { get; } = new List<Consumable>();
    [ProtoMember(3)] public List<Consumable> rewards { get; } = new List<Consumable>();
    [ProtoMember(4)] public int leftCount { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

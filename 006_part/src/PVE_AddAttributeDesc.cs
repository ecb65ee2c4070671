/*
 * Describes one attribute boost: a buff id, the added percent as an integer, and the PVE point
 * cost, numbered 1 to 3 on the wire.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class PVE_AddAttributeDesc : IExtensible {
    [ProtoMember(1)] public int pveBuffId { get; set; }
    [ProtoMember(2)] public int addPercent { get; set; }
    [ProtoMember(3)] public int costPvePoint { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

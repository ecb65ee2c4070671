/*
 * One board cell: an integer grid type and a resource id, at fields 1 and 2.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class PVE_Grid : IExtensible {
    [ProtoMember(1)] public int grid_type { get; set; }
    [ProtoMember(2)] public int resourceId { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

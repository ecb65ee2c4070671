/*
 * Protobuf message for one area, its five fields at tags 1 to 5.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class Area : IExtensible {
    /// <summary>
    /// Tags, not property names, define the wire format; renumbering one breaks reading data
    /// written with the other number.
    /// </summary>
    [ProtoMember(1)] public int areaId { get; set; }
    [ProtoMember(2)] public string areaName { get; set; }
    [ProtoMember(3)] public string ip { get; set; }
    [ProtoMember(4)] public int port { get; set; }
    [ProtoMember(5)] public int playerCount { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

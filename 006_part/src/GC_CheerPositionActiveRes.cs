/*
 * Protobuf-net reply that carries nothing but a result code and error text.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class GC_CheerPositionActiveRes : IExtensible {
    /// <summary>
    /// Zero and null are the values a reader sees for absent tags 1 and 2.
    /// </summary>
    [ProtoMember(1)] public int result { get; set; }
    [ProtoMember(2)] public string errMsg { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

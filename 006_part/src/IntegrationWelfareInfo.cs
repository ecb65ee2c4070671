/*
 * One welfare entry: an id and an integer picked flag, sent as a plain int rather than a bool on
 * the wire.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class IntegrationWelfareInfo : IExtensible {
    [ProtoMember(1)] public int id { get; set; }
    [ProtoMember(2)] public int isPicked { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

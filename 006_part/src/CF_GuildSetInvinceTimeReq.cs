/*
 * Protobuf message with int hour at field 1 and int minute at field 2. Nothing here limits their
 * ranges.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CF_GuildSetInvinceTimeReq : IExtensible {
    [ProtoMember(1)] public int hour { get; set; }
    [ProtoMember(2)] public int minute { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

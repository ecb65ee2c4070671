/*
 * Carries just an activity id at field 1; any further received fields land in the extension
 * object.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class PlayerExchangeActivityInfo : IExtensible {
    [ProtoMember(1)] public int activityId { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

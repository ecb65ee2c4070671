/*
 * Holds one integer, the previous day's top PVE point total, at protobuf field 1.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class PVE_PlayerData : IExtensible {
    [ProtoMember(1)] public int prevDayTopPvePoint { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

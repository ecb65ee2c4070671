/*
 * Protobuf message with int fields currentLayer and maxPassLayer (fields 1 and 2) and a nested
 * TowerMiniInfo (field 3), which stays null if it is not sent.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class TowerInfo : IExtensible {
    [ProtoMember(1)] public int currentLayer { get; set; }
    [ProtoMember(2)] public int maxPassLayer { get; set; }
    [ProtoMember(3)] public TowerMiniInfo miniInfo { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

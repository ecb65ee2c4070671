/*
 * Compact welfare state on the player: close and refresh times as longs and a bool recording
 * whether it was got.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class JiangHuWelfareMiniInfo : IExtensible {
    [ProtoMember(1)] public long closeTime { get; set; }
    [ProtoMember(2)] public long refreshTime { get; set; }
    [ProtoMember(3)] public bool got { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

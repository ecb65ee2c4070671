/*
 * Protobuf-net contract with five scalar fields at tags 1 to 5. A tag missing from the wire reads
 * back as 0, null or false, and unknown tags are kept in the extension object.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class GC_FirstGetRewardRes : IExtensible {
    [ProtoMember(1)] public int result { get; set; }
    [ProtoMember(2)] public string errMsg { get; set; }
    [ProtoMember(3)] public int firstGetId { get; set; }
    [ProtoMember(4)] public int remainCount { get; set; }
    [ProtoMember(5)] public bool isGetReward { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

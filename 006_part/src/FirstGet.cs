/*
 * Protobuf-net record with two int ids, three long time values, a remaining count and two flags,
 * all with setters.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class FirstGet : IExtensible {
    [ProtoMember(1)] public int firstGetId { get; set; }
    [ProtoMember(2)] public int itemId { get; set; }
    /// <summary>
    /// The three longs at tags 3 to 5 are plain numbers here; this class neither converts nor
    /// cross-checks them.
    /// </summary>
    [ProtoMember(3)] public long showTime { get; set; }
    [ProtoMember(4)] public long openTime { get; set; }
    [ProtoMember(5)] public long endTime { get; set; }
    /// <summary>
    /// Defaults to zero when the sender omits tag 6.
    /// </summary>
    [ProtoMember(6)] public int remainCount { get; set; }
    /// <summary>
    /// Both flags default to false, and a reader cannot tell that apart from an omitted field.
    /// </summary>
    [ProtoMember(7)] public bool isGetReward { get; set; }
    [ProtoMember(8)] public bool isMeetRequirement { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Outcome of one PVE level: the level, points earned, an attribute-add count, and rewards as
 * parallel lists of keys and counts.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class PVE_LevelRecord : IExtensible {
    [ProtoMember(1)] public int level { get; set; }
    [ProtoMember(2)] public int pvePoint { get; set; }
    [ProtoMember(3)] public int addAttributeCount { get; set; }
    /// <summary>
    /// The two lists are decoded separately, so their lengths are not checked against each other
    /// here.
    /// </summary>
    [ProtoMember(4)] public List<string> rewardKeys { get; } = new List<string>();
    [ProtoMember(5)] public List<int> rewardCounts { get; } = new List<int>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

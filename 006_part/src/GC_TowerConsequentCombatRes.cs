/*
 * Protobuf-net contract that adds groupSize at tag 4 and score at tag 8 to the tower combat shape,
 * shifting the other tags.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class GC_TowerConsequentCombatRes : IExtensible {
    [ProtoMember(1)] public int result { get; set; }
    [ProtoMember(2)] public string errMsg { get; set; }
    [ProtoMember(3)] public CombatResultAndReward combatResult { get; set; }
    [ProtoMember(4)] public int groupSize { get; set; }
    /// <summary>
    /// Here baseLayer sits at tag 5, and in the single tower combat contract it is 4. Bytes of one
    /// type therefore cannot be decoded as the other.
    /// </summary>
    [ProtoMember(5)] public int baseLayer { get; set; }
    [ProtoMember(6)] public int reachLayer { get; set; }
    /// <summary>
    /// The list is get-only and pre-built, so decoding fills it by Add. It is empty, never null,
    /// when no tag 7 entries arrive.
    /// </summary>
    [ProtoMember(7)] public List<int> highlightedLayers { get; } = new List<int>();
    [ProtoMember(8)] public int score { get; set; }
    [ProtoMember(9)] public TowerInfo towerInfo { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Protobuf-net contract carrying a CombatResultAndReward, two int layer values, a repeated int
 * list and a TowerInfo across tags 3 to 7.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class GC_TowerCombatRes : IExtensible {
    [ProtoMember(1)] public int result { get; set; }
    [ProtoMember(2)] public string errMsg { get; set; }
    [ProtoMember(3)] public CombatResultAndReward combatResult { get; set; }
    [ProtoMember(4)] public int baseLayer { get; set; }
    [ProtoMember(5)] public int reachLayer { get; set; }
    /// <summary>
    /// The list is get-only and created up front, so decoding appends to it. It is empty rather
    /// than null when tag 6 never appears.
    /// </summary>
    [ProtoMember(6)] public List<int> rewardLayers { get; } = new List<int>();
    [ProtoMember(7)] public TowerInfo towerInfo { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Full state of a PVE run: sub-state, position and step counters, the board grids, current and
 * best level records, point totals, attribute bonus data, front and back modifier sets, sweep
 * results and a few display flags. Every member is tied to a fixed field number from 1 to 29, and
 * the four lists are created empty so decoding appends to them.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class PVE_GamingData : IExtensible {
    [ProtoMember(1)] public int pveSubState { get; set; }
    [ProtoMember(2)] public int curPos { get; set; }
    [ProtoMember(3)] public int curStep { get; set; }
    [ProtoMember(4)] public int maxStep { get; set; }
    [ProtoMember(5)] public List<PVE_Grid> grids { get; } = new List<PVE_Grid>();
    [ProtoMember(6)] public PVE_LevelRecord levelRecordNow { get; set; }
    [ProtoMember(7)] public PVE_LevelRecord levelRecordHistroy { get; set; }
    /// <summary>
    /// pvePoints and totalPvePoint are sent independently; nothing here keeps the total equal to
    /// the list's sum.
    /// </summary>
    [ProtoMember(8)] public List<int> pvePoints { get; } = new List<int>();
    [ProtoMember(9)] public int totalPvePoint { get; set; }
    [ProtoMember(10)] public int totalLeftPvePoint { get; set; }
    [ProtoMember(11)] public int totalBattleCount { get; set; }
    [ProtoMember(12)] public int leftBattleCountForAttribute { get; set; }
    [ProtoMember(13)] public int attributeExtra { get; set; }
    [ProtoMember(14)] public int preparePercent { get; set; }
    [ProtoMember(15)] public List<PVE_AddAttributeDesc> addAttributes { get; } = new List<PVE_AddAttributeDesc>();
    /// <summary>
    /// Front and back modifier sets stay null unless the message includes them, so check before
    /// reading their modifiers.
    /// </summary>
    [ProtoMember(16)] public PVE_PropertyModifierSet propertyModifierSetFront { get; set; }
    [ProtoMember(17)] public PVE_PropertyModifierSet propertyModifierSetBack { get; set; }
    [ProtoMember(18)] public int maxPveQuickLevel { get; set; }
    [ProtoMember(19)] public int sweepFinishLevel { get; set; }
    [ProtoMember(20)] public int swepPvePoint { get; set; }
    [ProtoMember(21)] public PVE_PropertyModifierSet detailFront { get; set; }
    [ProtoMember(22)] public PVE_PropertyModifierSet detailBack { get; set; }
    [ProtoMember(23)] public PVE_LevelRecord sweepReward { get; set; }
    [ProtoMember(24)] public PVE_LevelRecord throughLevelReward { get; set; }
    [ProtoMember(25)] public int showTipType { get; set; }
    [ProtoMember(26)] public int guessResult { get; set; }
    [ProtoMember(27)] public bool guessDouble { get; set; }
    [ProtoMember(28)] public bool hideBattle { get; set; }
    [ProtoMember(29)] public bool isWinner { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

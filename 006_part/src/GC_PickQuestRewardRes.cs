/*
 * Protobuf-net contract with result, errMsg, two repeated lists of Quest and Reward, and a
 * QuestQuick at tag 5.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class GC_PickQuestRewardRes : IExtensible {
    [ProtoMember(1)] public int result { get; set; }
    [ProtoMember(2)] public string errMsg { get; set; }
    /// <summary>
    /// Both lists are get-only and pre-created, so decoding appends to them. They are empty, not
    /// null, when no entries arrive.
    /// </summary>
    [ProtoMember(3)] public List<Quest> quests { get; } = new List<Quest>();
    [ProtoMember(4)] public List<Reward> rewards { get; } = new List<Reward>();
    [ProtoMember(5)] public QuestQuick questQuick { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Protobuf-net contract with result, errMsg, a repeated Quest list at tag 3 and an int rageValue
 * at tag 4.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class GC_QueryRageAchievementInfoRes : IExtensible {
    [ProtoMember(1)] public int result { get; set; }
    [ProtoMember(2)] public string errMsg { get; set; }
    /// <summary>
    /// The list is get-only and pre-built, so decoding appends to it. It stays empty, not null,
    /// when no quests arrive.
    /// </summary>
    [ProtoMember(3)] public List<Quest> quests { get; } = new List<Quest>();
    [ProtoMember(4)] public int rageValue { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

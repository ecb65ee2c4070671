/*
 * Protobuf-net message holding only a getter-only list of BattleRecord under field 50; reading
 * appends into that list, and other field numbers go to the extension object.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CombatResultAndReward : IExtensible {
    [ProtoMember(50)] public List<BattleRecord> battleRecords { get; } = new List<BattleRecord>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * One mine: its id, the owning player, money fetched, two long times including the last
 * occupation, and the assisting friends, a list created empty that decoding fills.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class MineInfo : IExtensible {
    [ProtoMember(1)] public int mineId { get; set; }
    [ProtoMember(2)] public PlayerRecord owner { get; set; }
    [ProtoMember(3)] public int fetchedMoney { get; set; }
    [ProtoMember(4)] public long time { get; set; }
    [ProtoMember(5)] public long lastOccupyTime { get; set; }
    [ProtoMember(6)] public List<PlayerRecord> assistFriends { get; } = new List<PlayerRecord>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

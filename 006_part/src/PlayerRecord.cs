/*
 * Protobuf record of a player: playerId, playerName and playerLevel as fields 1 to 3, plus two
 * number lists, datas and longDatas, as fields 4 and 5.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class PlayerRecord : IExtensible {
    [ProtoMember(1)] public int playerId { get; set; }
    [ProtoMember(2)] public string playerName { get; set; }
    [ProtoMember(3)] public int playerLevel { get; set; }
    /// <summary>
    /// Get-only and created with the object, so it is never null and protobuf-net adds read items
    /// to it.
    /// </summary>
    [ProtoMember(4)] public List<int> datas { get; } = new List<int>();
    [ProtoMember(5)] public List<long> longDatas { get; } = new List<long>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

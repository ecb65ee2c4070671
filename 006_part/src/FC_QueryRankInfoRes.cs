/*
 * Protobuf-net reply that carries three ranked lists of player records plus the requester's own
 * record and three int positions, alongside a result code and error text. The lists are created up
 * front and filled in place during decoding; the single record stays null when absent, and the
 * ints default to zero.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class FC_QueryRankInfoRes : IExtensible {
    [ProtoMember(1)] public int result { get; set; }
    [ProtoMember(2)] public string errMsg { get; set; }
    /// <summary>
    /// Each of the three lists is get-only and never null; an absent repeated field leaves it
    /// empty.
    /// </summary>
    [ProtoMember(3)] public List<PlayerRecord> supermanRank { get; } = new List<PlayerRecord>();
    [ProtoMember(4)] public List<PlayerRecord> levelRank { get; } = new List<PlayerRecord>();
    [ProtoMember(5)] public List<PlayerRecord> playerValueRank { get; } = new List<PlayerRecord>();
    /// <summary>
    /// Null when tag 6 is not sent, unlike the lists.
    /// </summary>
    [ProtoMember(6)] public PlayerRecord selfRecord { get; set; }
    /// <summary>
    /// These three ints are paired with tags 3, 4 and 5 by position only; zero is what a reader
    /// sees when the sender omitted the field.
    /// </summary>
    [ProtoMember(7)] public int selfSupermanRank { get; set; }
    [ProtoMember(8)] public int selfLevelRank { get; set; }
    [ProtoMember(9)] public int selfPlayerValueRank { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Protobuf-net reply pairing a result code and error text with a game money amount and a list of
 * mine records.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class FC_MineFetchGameMoneyRes : IExtensible {
    [ProtoMember(1)] public int result { get; set; }
    [ProtoMember(2)] public string errMsg { get; set; }
    [ProtoMember(3)] public int gameMoney { get; set; }
    /// <summary>
    /// The list is get-only and created up front, so it is never null; protobuf-net adds decoded
    /// entries into it rather than replacing it.
    /// </summary>
    [ProtoMember(4)] public List<MineInfo> mines { get; } = new List<MineInfo>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

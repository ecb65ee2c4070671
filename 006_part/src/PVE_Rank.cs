/*
 * Holds one repeated field of player records for ranking, created empty and appended to as entries
 * decode.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class PVE_Rank : IExtensible {
    [ProtoMember(1)] public List<PlayerRecord> rank6s { get; } = new List<PlayerRecord>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Protobuf message holding a list of PlayerRecord entries as field 1; the list is created with the
 * object and is never null.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class WorldBoss_FriendFeed : IExtensible {
    [ProtoMember(1)] public List<PlayerRecord> friendRecords { get; } = new List<PlayerRecord>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Protobuf message with two repeated int fields, roleIds as 1 and moneys as 2. Both are
 * getter-only lists that start empty and are never null, so decoding adds to them.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CF_GuildDistributeGuildMoneyReq : IExtensible {
    [ProtoMember(1)] public List<int> roleIds { get; } = new List<int>();
    [ProtoMember(2)] public List<int> moneys { get; } = new List<int>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

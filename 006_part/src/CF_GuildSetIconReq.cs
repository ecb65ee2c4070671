/*
 * Protobuf message with one repeated int field, textureIds at 1. It is held in a getter-only list
 * that starts empty, so it is never null.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class CF_GuildSetIconReq : IExtensible {
    [ProtoMember(1)] public List<int> textureIds { get; } = new List<int>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

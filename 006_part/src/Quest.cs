/*
 * Protobuf message for a quest: questId, phase and module as int fields 1, 2 and 3, each zero when
 * absent.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class Quest : IExtensible {
    [ProtoMember(1)] public int questId { get; set; }
    [ProtoMember(2)] public int phase { get; set; }
    [ProtoMember(3)] public int module { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Protobuf message for one avatar: guid, resourceId, level, experience, breakthoughtLevel, battle
 * and cheer positions and attributePoint at tags 1 to 8.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class Avatar : IExtensible {
    [ProtoMember(1)] public string guid { get; set; }
    [ProtoMember(2)] public int resourceId { get; set; }
    /// <summary>
    /// An int field left off the wire reads back as 0, the property default.
    /// </summary>
    [ProtoMember(3)] public int level { get; set; }
    [ProtoMember(4)] public int experience { get; set; }
    [ProtoMember(5)] public int breakthoughtLevel { get; set; }
    [ProtoMember(6)] public int battlePosition { get; set; }
    [ProtoMember(7)] public int cheerPosition { get; set; }
    [ProtoMember(8)] public int attributePoint { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

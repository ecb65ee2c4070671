using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class Player : IExtensible {
    [ProtoMember(1)] public int playerId { get; set; }
    [ProtoMember(2)] public string name { get; set; }
    [ProtoMember(3)] public int level { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * A mystery good id paired with a bool recording whether it was bought, at fields 1 and 2.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class MysteryGoodInfo : IExtensible {
    [ProtoMember(1)] public int mysteryGoodId { get; set; }
    [ProtoMember(2)] public bool bought { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

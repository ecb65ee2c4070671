/*
 * Wraps one repeated field of FirstGet entries, a list that starts empty and grows as decoding
 * appends.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class PlayerFirstGetActivityInfo : IExtensible {
    [ProtoMember(1)] public List<FirstGet> firstGets { get; } = new List<FirstGet>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

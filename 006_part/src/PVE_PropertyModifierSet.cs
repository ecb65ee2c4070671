/*
 * Wraps a single repeated field of attribute modifiers; the list is never null and an absent field
 * leaves it empty.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class PVE_PropertyModifierSet : IExtensible {
    [ProtoMember(1)] public List<PVE_PropertyModifier> modifiers { get; } = new List<PVE_PropertyModifier>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Protobuf-net message with a repeated list of player records and one nested view result, and no
 * result code or error text.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class FC_WorldBoss_EnterViewRes : IExtensible {
    /// <summary>
    /// Get-only list made at construction, so it is empty rather than null when tag 1 is absent.
    /// </summary>
    [ProtoMember(1)] public List<PlayerRecord> challenges { get; } = new List<PlayerRecord>();
    /// <summary>
    /// Null unless the sender writes tag 2.
    /// </summary>
    [ProtoMember(2)] public WorldBoss_ActiveState_ViewResult viewResult { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

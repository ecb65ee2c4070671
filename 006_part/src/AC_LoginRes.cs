/*
 * Protobuf message with a result code, an error text, a token and a list of areas at tags 1 to 4.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class AC_LoginRes : IExtensible {
    [ProtoMember(1)] public int result { get; set; }
    [ProtoMember(2)] public string errMsg { get; set; }
    [ProtoMember(3)] public string token { get; set; }
    /// <summary>
    /// Get-only, so deserialization adds each received Area to this list; with none received it
    /// stays empty, never null.
    /// </summary>
    [ProtoMember(4)] public List<Area> areas { get; } = new List<Area>();
    [ProtoContract] public class ChannelMessage : IExtensible {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Protobuf-net contract with result, errMsg, an int quota and a repeated list of
 * OneMonthCardMiniInfo entries at tag 4.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class GC_MonthCardQueryRes : IExtensible {
    [ProtoMember(1)] public int result { get; set; }
    [ProtoMember(2)] public string errMsg { get; set; }
    [ProtoMember(3)] public int quota { get; set; }
    /// <summary>
    /// The list is get-only and pre-created, so protobuf-net appends decoded cards to it. It is
    /// empty, never null, when no entries arrive.
    /// </summary>
    [ProtoMember(4)] public List<OneMonthCardMiniInfo> monthCards { get; } = new List<OneMonthCardMiniInfo>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

/*
 * Tracks one guild task: its id, how many times it was completed, the last completion time, and a
 * list of reward ids that decoding appends to.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class GuildTask : IExtensible {
    [ProtoMember(1)] public int taskId { get; set; }
    [ProtoMember(2)] public int completTaskCount { get; set; }
    [ProtoMember(3)] public long lastCompletTime { get; set; }
    [ProtoMember(4)] public List<int> rewardIds { get; } = new List<int>();
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

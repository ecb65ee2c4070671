/*
 * Protobuf-net reply with result and errMsg, then a GuildTask, an int rewardIndex, a Reward and an
 * int guildMoney as fields 3 to 6.
 */
using ProtoBuf;
namespace com.weldanix.corgi.protocol;
[ProtoContract] public class FC_GuildDoTaskRes : IExtensible {
    [ProtoMember(1)] public int result { get; set; }
    [ProtoMember(2)] public string errMsg { get; set; }
    /// <summary>
    /// Sub-messages task and reward stay null when missing from the wire, while the int fields read
    /// back as 0.
    /// </summary>
    [ProtoMember(3)] public GuildTask task { get; set; }
    [ProtoMember(4)] public int rewardIndex { get; set; }
    [ProtoMember(5)] public Reward reward { get; set; }
    [ProtoMember(6)] public int guildMoney { get; set; }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
}

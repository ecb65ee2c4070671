/*
 * Protobuf contract bundling reward groups under an id, with a dropAll flag and a separate
 * alwaysRewardGroup.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class RewardSet : IExtensible
	{
		[ProtoMember(1)]
		public int id { get; set; }
		[ProtoMember(2)]
		public bool dropAll { get; set; }
		[ProtoMember(3)]
		public List<RewardGroup> rewardGroups { get { return _rewardGroups; } }
		private readonly List<RewardGroup> _rewardGroups = new List<RewardGroup>();
		/// <summary>
		/// Unlike the list, this has no initializer and stays null when field 4 is absent.
		/// </summary>
		[ProtoMember(4)]
		public RewardGroup alwaysRewardGroup { get; set; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

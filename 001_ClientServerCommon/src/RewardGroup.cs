/*
 * Protobuf contract for a group of rewards with a possibility, weights, counts and identifiers;
 * RewardSet holds it both in its list and as its separate group. It only holds data and computes
 * nothing.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class RewardGroup : IExtensible
	{
		[ProtoMember(1)]
		public float possibility { get; set; }
		/// <summary>
		/// rewardTypeCounts and rewards are getter-only lists that protobuf-net fills in place.
		/// </summary>
		[ProtoMember(2)]
		public List<RewardTypeCount> rewardTypeCounts { get { return _rewardTypeCounts; } }
		private readonly List<RewardTypeCount> _rewardTypeCounts = new List<RewardTypeCount>();
		[ProtoMember(3)]
		public List<Reward> rewards { get { return _rewards; } }
		private readonly List<Reward> _rewards = new List<Reward>();
		[ProtoMember(4)]
		public bool rare { get; set; }
		[ProtoMember(5)]
		public float delta { get; set; }
		[ProtoMember(6)]
		public int level { get; set; }
		/// <summary>
		/// Field numbers 1 to 11 fix the wire format, so renumbering breaks messages already stored
		/// or sent.
		/// </summary>
		[ProtoMember(7)]
		public int rewardGroupId { get; set; }
		[ProtoMember(8)]
		public float maxWeight { get; set; }
		[ProtoMember(9)]
		public int displayCount { get; set; }
		[ProtoMember(10)]
		public int fromTimes { get; set; }
		[ProtoMember(11)]
		public int dbId { get; set; }

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Lists level-up rewards as a protobuf-net contract. Each UpgradeReward ties an id and a level to
 * a reward id, an icon, title and description text, and an activity id. There are no lookup
 * methods, so callers search upgradeRewards themselves.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class LevelRewardConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<UpgradeReward> upgradeRewards { get { return _upgradeRewards; } }
		private readonly List<UpgradeReward> _upgradeRewards = new List<UpgradeReward>();

		[ProtoContract]
		public class UpgradeReward : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			[ProtoMember(2)]
			public int level { get; set; }
			[ProtoMember(3)]
			public int rewardId { get; set; }
			[ProtoMember(4)]
			public int iconId { get; set; }
			/// <summary>
			/// Text fields start as empty strings, so they stay non-null when the serialized data
			/// leaves them out.
			/// </summary>
			[ProtoMember(5)]
			public string title { get; set; } = "";
			[ProtoMember(6)]
			public string desc { get; set; } = "";
			[ProtoMember(7)]
			public int activityId { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

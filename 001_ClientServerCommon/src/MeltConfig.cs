/*
 * Carries dismantling and revive settings as a protobuf-net contract. It holds rule texts, price
 * formulas kept as strings, star and level limits, per-star sell prices, revive costs listed by
 * star and break count, and four experience-avatar values. It holds data only: no method here
 * evaluates the expressions or looks up the tables.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class MeltConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<RuleDesc> ruleDescs { get { return _ruleDescs; } }
		private readonly List<RuleDesc> _ruleDescs = new List<RuleDesc>();
		/// <summary>
		/// Formulas are stored as raw text, and nothing in this class parses or checks them. A
		/// missing field leaves an empty string rather than null.
		/// </summary>
		[ProtoMember(2)]
		public string dismantlingPrice_Expression { get; set; } = "";
		[ProtoMember(3)]
		public string dismantlingPrice_Item_Expression { get; set; } = "";
		[ProtoMember(4)]
		public int availableEquipStarLimit { get; set; }
		/// <summary>
		/// One row per star is not enforced, so repeated stars read in as separate entries in list
		/// order.
		/// </summary>
		[ProtoMember(5)]
		public List<EquipConfig_SellItemPrice> equipConfig_SellItemPrice { get { return _equipConfig_SellItemPrice; } }
		private readonly List<EquipConfig_SellItemPrice> _equipConfig_SellItemPrice = new List<EquipConfig_SellItemPrice>();
		[ProtoMember(6)]
		public List<AvatarReviveCost> avatarReviveCost { get { return _avatarReviveCost; } }
		private readonly List<AvatarReviveCost> _avatarReviveCost = new List<AvatarReviveCost>();
		[ProtoMember(7)]
		public int availableAvatarStar { get; set; }
		[ProtoMember(8)]
		public int availableAvatarLevel { get; set; }
		/// <summary>
		/// The four revive expressions follow the same pattern as the dismantling ones: raw text
		/// that is empty by default.
		/// </summary>
		[ProtoMember(9)]
		public string avatarRevive_BreakThroughItem_Expression { get; set; } = "";
		[ProtoMember(10)]
		public string avatarRevive_ChangeMeridianItem_Expression { get; set; } = "";
		[ProtoMember(11)]
		public string avatarRevive_NurseMeridianItem_Expression { get; set; } = "";
		[ProtoMember(12)]
		public string avatarRevive_TrainItem_Expression { get; set; } = "";
		[ProtoMember(13)]
		public List<AvatarRuleDesc> avatarRuleDesc { get { return _avatarRuleDesc; } }
		private readonly List<AvatarRuleDesc> _avatarRuleDesc = new List<AvatarRuleDesc>();
		/// <summary>
		/// These are four plain ints, and nothing here keeps any order or relation among them.
		/// </summary>
		[ProtoMember(14)]
		public int bigExperienceAvatar { get; set; }
		[ProtoMember(15)]
		public int mediumExperienceAvatar { get; set; }
		[ProtoMember(16)]
		public int smallExperienceAvatar { get; set; }
		[ProtoMember(17)]
		public int tinyExperienceAvatar { get; set; }

		/// <summary>
		/// Rows carry star and breakCount beside price. Nothing here keeps those pairs unique or
		/// sorted.
		/// </summary>
		[ProtoContract]
		public class AvatarReviveCost : IExtensible
		{
			[ProtoMember(1)]
			public int star { get; set; }
			[ProtoMember(2)]
			public int breakCount { get; set; }
			[ProtoMember(3)]
			public int price { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class AvatarRuleDesc : IExtensible
		{
			[ProtoMember(1)]
			public string avatarDesc { get; set; } = "";

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class EquipConfig_SellItemPrice : IExtensible
		{
			[ProtoMember(1)]
			public int star { get; set; }
			[ProtoMember(2)]
			public int itemPrice { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Each description row holds one string. Their list order is the order they appear in the
		/// serialized data.
		/// </summary>
		[ProtoContract]
		public class RuleDesc : IExtensible
		{
			[ProtoMember(1)]
			public string desc { get; set; } = "";

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

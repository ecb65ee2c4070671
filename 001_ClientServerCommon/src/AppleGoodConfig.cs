/*
 * Holds the purchasable goods decoded by protobuf. Each AppleGood pairs a productId and a cost
 * with counts of real money granted, plus display rules: a minimum VIP level and a flag for hiding
 * it in Apple. The outer message adds first rewards, a first factor, a charge max good id, a
 * recharge type and an exchange rate; no method here interprets them.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class AppleGoodConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<AppleGood> appleGoods { get { return _appleGoods; } }
		private readonly List<AppleGood> _appleGoods = new List<AppleGood>();
		[ProtoMember(2)]
		public List<Reward> firstRewards { get { return _firstRewards; } }
		private readonly List<Reward> _firstRewards = new List<Reward>();
		[ProtoMember(3)]
		public int firstFactor { get; set; }
		[ProtoMember(4)]
		public int chargeMaxAppleGoodId { get; set; }
		[ProtoMember(5)]
		public int rechargeType { get; set; }
		[ProtoMember(6)]
		public int exchangeRate { get; set; }

		[ProtoContract]
		public class AppleGood : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			[ProtoMember(2)]
			public int minDisplayVIPLevel { get; set; }
			[ProtoMember(3)]
			public bool hideInApple { get; set; }
			[ProtoMember(4)]
			public string productId { get; set; } = "";
			[ProtoMember(5)]
			public int costRMB { get; set; }
			[ProtoMember(6)]
			public int realMoneyCount { get; set; }
			/// <summary>
			/// Stored as its own field next to realMoneyCount; nothing here adds the two together.
			/// </summary>
			[ProtoMember(7)]
			public int realMoneyCountExtra { get; set; }
			[ProtoMember(8)]
			public string desc { get; set; } = "";
			[ProtoMember(9)]
			public bool isCentCost { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Keeps protobuf fields whose numbers this contract does not declare, so they are not lost
		/// when the message is decoded.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

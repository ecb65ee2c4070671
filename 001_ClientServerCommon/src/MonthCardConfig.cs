/*
 * Describes month cards as a protobuf-net contract. It holds a global maxQuota and explanation
 * text, plus per-card entries giving a quota limit, a duration in days, separate money and quota
 * costs, a daily reward, unlocked function ids and privilege texts. There are no lookups, so
 * callers scan monthCards themselves.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class MonthCardConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public int maxQuota { get; set; }
		[ProtoMember(2)]
		public List<MonthCard> monthCards { get { return _monthCards; } }
		private readonly List<MonthCard> _monthCards = new List<MonthCard>();
		[ProtoMember(3)]
		public string explain { get; set; } = "";

		[ProtoContract]
		public class MonthCard : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			[ProtoMember(2)]
			public int quotaLimit { get; set; }
			[ProtoMember(3)]
			public int durationDay { get; set; }
			/// <summary>
			/// Cost and Reward members have no initializer, so each stays null when its field is
			/// missing from the data. The two lists, by contrast, start empty.
			/// </summary>
			[ProtoMember(4)]
			public Cost moneyCost { get; set; }
			[ProtoMember(5)]
			public Cost quotaCost { get; set; }
			[ProtoMember(6)]
			public Reward dailyReward { get; set; }
			[ProtoMember(7)]
			public List<int> openFunctions { get { return _openFunctions; } }
			private readonly List<int> _openFunctions = new List<int>();
			[ProtoMember(8)]
			public List<string> privilegeDescs { get { return _privilegeDescs; } }
			private readonly List<string> _privilegeDescs = new List<string>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

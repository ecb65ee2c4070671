/*
 * Breakthrough table for one quality level: Breakthrough tiers that each start at fromTimes, plus
 * the attribute types it affects and per-type stone factors. GetBreakthoughtByTimes picks the tier
 * in force for a breakthrough count. That tier's Get methods then extrapolate linearly from its
 * own fromTimes, so callers pass the same times to both.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class BreakthroughSetting : IExtensible
	{
		[ProtoMember(1)]
		public List<int> affectAttributeTypes { get { return _affectAttributeTypes; } }
		private readonly List<int> _affectAttributeTypes = new List<int>();
		[ProtoMember(2)]
		public List<Breakthrough> breakthroughs { get { return _breakthroughs; } }
		private readonly List<Breakthrough> _breakthroughs = new List<Breakthrough>();
		[ProtoMember(3)]
		public int qualityLevel { get; set; }
		[ProtoMember(4)]
		public List<StoneAffectAttribute> stoneAffectAttributes { get { return _stoneAffectAttributes; } }
		private readonly List<StoneAffectAttribute> _stoneAffectAttributes = new List<StoneAffectAttribute>();

		// The tier in force at times: the one with the greatest fromTimes not above it; null below the first tier.
		public Breakthrough GetBreakthoughtByTimes(int times)
		{
			Breakthrough result = null;
			// With tiers from 0, 5 and 10, times 7 selects the tier from 5. The list need not be
			// sorted, and equal fromTimes values keep the first listed.
			foreach (var breakthrough in breakthroughs)
				if (breakthrough.fromTimes <= times && (result == null || breakthrough.fromTimes > result.fromTimes))
					result = breakthrough;
			return result;
		}

		[ProtoContract]
		public class Breakthrough : IExtensible
		{
			[ProtoMember(1)]
			public int fromTimes { get; set; }
			[ProtoMember(2)]
			public float attributeFactor { get; set; }
			[ProtoMember(3)]
			public float attributeFactorDelta { get; set; }
			[ProtoMember(4)]
			public int sameCostCount { get; set; }
			[ProtoMember(5)]
			public int sameCostCountDelta { get; set; }
			[ProtoMember(6)]
			public int itemCostItemId { get; set; }
			[ProtoMember(7)]
			public int itemCostItemCount { get; set; }
			[ProtoMember(8)]
			public int itemCostItemCountDelta { get; set; }
			[ProtoMember(9)]
			public float sellFactor { get; set; }
			[ProtoMember(10)]
			public float unsignAttributeFactor { get; set; }

			public float GetAttributeFactor(int times)
			{
				// Grows linearly with the steps past the tier start. Factor 1.5, delta 0.1,
				// fromTimes 5 and times 7 give 1.5 + 0.1 * 2 = 1.7. A times below fromTimes makes
				// the step count negative.
				return attributeFactor + attributeFactorDelta * (times - fromTimes);
			}

			public int GetSameCostCountByTimes(int times)
			{
				// The same linear rule in integers: base 2, delta 1, fromTimes 5 and times 7 give
				// 4.
				return sameCostCount + sameCostCountDelta * (times - fromTimes);
			}

			public int GetItemCostCountByTimes(int times)
			{
				// The same rule for the item count; the item itself, itemCostItemId, does not vary
				// with times.
				return itemCostItemCount + itemCostItemCountDelta * (times - fromTimes);
			}

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class StoneAffectAttribute : IExtensible
		{
			/// <summary>
			/// Pairs one affected attribute type with its breakFactor.
			/// </summary>
			[ProtoMember(1)]
			public int affectAttributeType { get; set; }
			[ProtoMember(2)]
			public float breakFactor { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Sign-in settings, loaded by the inherited Configuration.LoadFromXml when the element's tag is
 * "DailySignInConfig". Scalars come from attributes or child elements of the same name. The
 * remedySignInCosts and stepRewards lists each gain one item per child element named like the list
 * or like its item type (Cost, StepReward).
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class DailySignInConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public int freeRemedySignInTimes { get; set; }
		[ProtoMember(2)]
		public int maxRemedySignInTimes { get; set; }
		[ProtoMember(3)]
		public List<Cost> remedySignInCosts { get { return _remedySignInCosts; } }
		private readonly List<Cost> _remedySignInCosts = new List<Cost>();
		[ProtoMember(4)]
		public List<StepReward> stepRewards { get { return _stepRewards; } }
		private readonly List<StepReward> _stepRewards = new List<StepReward>();
		[ProtoMember(5)]
		public int dailyRewardSetId { get; set; }
		[ProtoMember(6)]
		public int remedySignInCostDelta { get; set; }
		[ProtoMember(7)]
		public bool remedySignStatus { get; set; }

		/// <summary>
		/// StepReward holds only its protobuf extension object, so each matching XML child adds an
		/// empty instance to stepRewards.
		/// </summary>
		[ProtoContract]
		public class StepReward : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

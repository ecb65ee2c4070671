/*
 * Protobuf configuration listing quests, each with an id, an index, a UI target and rewards.
 * GetQuestById finds a quest by id, and IsFinished turns a quest phase number into a finished
 * flag.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class QuestConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public List<Quest> quests { get { return _quests; } }
		private readonly List<Quest> _quests = new List<Quest>();

		/// <summary>
		/// Linear scan returning the first quest with this id, or null when none has it.
		/// </summary>
		public Quest GetQuestById(int id)
		{
			foreach (var item in quests)
				if (item.id == id)
					return item;
			return null;
		}

		// A quest is finished once its reward is taken: phase 4 and on (3 is done, waiting for the reward).
		public static bool IsFinished(int phase)
		{
			// For example 3 gives false while 4 and 5 give true; there is no upper bound on the
			// phase.
			return phase >= 4;
		}

		[ProtoContract]
		public class Quest : IExtensible
		{
			[ProtoMember(1)]
			public int id { get; set; }
			[ProtoMember(2)]
			public int index { get; set; }
			[ProtoMember(3)]
			public int gotoUI { get; set; }
			/// <summary>
			/// Rewards use the shared Reward contract under field 4 and are appended in place.
			/// </summary>
			[ProtoMember(4)]
			public List<Reward> rewards { get { return _rewards; } }
			private readonly List<Reward> _rewards = new List<Reward>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

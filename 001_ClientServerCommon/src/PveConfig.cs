/*
 * Protobuf configuration for the PVE section: a setting block with an exchange value and a game
 * block, and grid tutorials that can be looked up by position. Most nested contracts declare no
 * members, so their data lives only in protobuf-net extension storage, which keeps unknown fields
 * and writes them out again unchanged. The lookup here reads the deserialized list directly and
 * builds no index.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class PveConfig : Configuration, IExtensible
	{
		[ProtoMember(1)]
		public PveSetting pveSetting { get; set; } = new PveSetting();
		[ProtoMember(2)]
		public List<GridTutorial> gridTutorials { get { return _gridTutorials; } }
		private readonly List<GridTutorial> _gridTutorials = new List<GridTutorial>();

		/// <summary>
		/// Scans in list order and returns the first tutorial whose pos matches, or null when none
		/// does; with duplicate positions the later entries are never returned, and each call costs
		/// a pass over the list.
		/// </summary>
		public GridTutorial GetGridTutorialByPos(int pos)
		{
			foreach (var item in gridTutorials)
				if (item.pos == pos)
					return item;
			return null;
		}

		/// <summary>
		/// Declares no members: any fields this message carries are kept in extensionObject on read
		/// and written back on write, but no code can read them by name.
		/// </summary>
		[ProtoContract]
		public class AddAttribute : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Memberless like AddAttribute; its fields round-trip only through extension storage.
		/// </summary>
		[ProtoContract]
		public class EventSetting : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Game : IExtensible
		{
			/// <summary>
			/// Field 1 of Game; it is 0 when the message omits it.
			/// </summary>
			[ProtoMember(1)]
			public int addAttributePerBattleCount { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Like the other memberless contracts here, it exposes nothing to code; its fields can
		/// only be reached through the protobuf-net extension API.
		/// </summary>
		[ProtoContract]
		public class GameReward : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class GameTutorial : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Memberless, yet it is the element type of GridTutorial.tutorialActions, so every
		/// action's data round-trips only as extension fields.
		/// </summary>
		[ProtoContract]
		public class GameTutorialAction : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class GenNumDifficulty : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Pairs a grid position with its tutorial actions; GetGridTutorialByPos matches on pos.
		/// </summary>
		[ProtoContract]
		public class GridTutorial : IExtensible
		{
			/// <summary>
			/// pos is the lookup key; nothing here requires it to be unique.
			/// </summary>
			[ProtoMember(1)]
			public int pos { get; set; }
			[ProtoMember(2)]
			public List<GameTutorialAction> tutorialActions { get { return _tutorialActions; } }
			private readonly List<GameTutorialAction> _tutorialActions = new List<GameTutorialAction>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class LevelReward : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class NPCGroup : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class OneKeySweep : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class PrevAddAttributeReward : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class PveGroup : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Memberless; a level's fields pass through untouched as extension data.
		/// </summary>
		[ProtoContract]
		public class PveLevel : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class PveLevelExpression : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class PveNpcActiveSkillLevel : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Reached through PveConfig.pveSetting; game starts non-null in the same way pveSetting
		/// does.
		/// </summary>
		[ProtoContract]
		public class PveSetting : IExtensible
		{
			[ProtoMember(1)]
			public int exchange { get; set; }
			[ProtoMember(2)]
			public Game game { get; set; } = new Game();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Separate from TowerConfig.RankReward despite the shared name; this one declares no
		/// members.
		/// </summary>
		[ProtoContract]
		public class RankReward : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Extension storage of the PveConfig root itself, created only when requested.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

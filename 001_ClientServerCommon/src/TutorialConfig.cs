/*
 * Holds the tutorial settings as a protobuf-net contract: the list of tutorials, the combat
 * tutorial, the campaign and combat-fail guides, and a tavern guide id, with nested contracts for
 * steps, conditions and actions. Each class implements IExtensible with its own extension object,
 * so encoded fields with no ProtoMember here are kept there and written back, not dropped. The
 * only logic is OpenModuleAction, which reads one step into the combat-fail guide.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class TutorialConfig : Configuration, IExtensible
	{
		/// <summary>
		/// The list has no setter, so protobuf-net adds decoded items to the list created below,
		/// and the property is never null.
		/// </summary>
		[ProtoMember(1)]
		public List<Tutorial> tutorials { get { return _tutorials; } }
		private readonly List<Tutorial> _tutorials = new List<Tutorial>();
		/// <summary>
		/// ProtoMember numbers are the wire field numbers; changing one makes data encoded under
		/// the old number land in the extension object instead of this property.
		/// </summary>
		[ProtoMember(2)]
		public TutorialCombat tutorialCombat { get; set; }
		[ProtoMember(3)]
		public CampaignGuid campaignGuid { get; set; }
		[ProtoMember(4)]
		public CombatFailGuid combatFailGuid { get; set; }
		[ProtoMember(5)]
		public int tavernGuidID { get; set; }

		// The action of the combat-fail guide that opens the line-up module; null without that guide.
		public Action OpenModuleAction
		{
			// A guide decoded without field 2 also gives null here, because openModuleAction
			// starts unset.
			get { return combatFailGuid == null ? null : combatFailGuid.openModuleAction; }
		}

		/// <summary>
		/// A plain triple of ints that serves both as an item of a step's action list and as the
		/// combat-fail guide's openModuleAction.
		/// </summary>
		[ProtoContract]
		public class Action : IExtensible
		{
			[ProtoMember(1)]
			public int value { get; set; }
			[ProtoMember(2)]
			public int value1 { get; set; }
			[ProtoMember(3)]
			public int value2 { get; set; }

			private IExtension extensionObject;
			/// <summary>
			/// Extensible.GetExtensionObject creates the store on first request only when
			/// createIfMissing is true and returns the existing one after that.
			/// </summary>
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class CampaignGuid : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class CampaignUnLockAction : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class CombatFailGuid : IExtensible
		{
			[ProtoMember(1)]
			public int guideAvatarPosition { get; set; }
			[ProtoMember(2)]
			public Action openModuleAction { get; set; }

			/// <summary>
			/// Declares no members, so any fields encoded for it are kept only in its extension
			/// object.
			/// </summary>
			[ProtoContract]
			public class GuidSort : IExtensible
			{

				private IExtension extensionObject;
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
					{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			}

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// Holds one compared value in several typed slots (string, int, bool, plus an extra bool
		/// and int), with phase, type and compare type as plain int codes.
		/// </summary>
		[ProtoContract]
		public class Condition : IExtensible
		{
			[ProtoMember(1)]
			public int phase { get; set; }
			[ProtoMember(2)]
			public int valueCompareType { get; set; }
			[ProtoMember(3)]
			public int type { get; set; }
			/// <summary>
			/// Starts as the empty string, so data that omits field 4 leaves it non-null.
			/// </summary>
			[ProtoMember(4)]
			public string strValue { get; set; } = "";
			[ProtoMember(5)]
			public int intValue { get; set; }
			[ProtoMember(6)]
			public bool boolValue { get; set; }
			[ProtoMember(7)]
			public bool extraValue { get; set; }
			[ProtoMember(8)]
			public int extraIntValue { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// One tutorial step: its condition list and action list, each get-only and filled in place
		/// when decoded.
		/// </summary>
		[ProtoContract]
		public class Step : IExtensible
		{
			[ProtoMember(1)]
			public bool skipWhenInaction { get; set; }
			[ProtoMember(2)]
			public List<Condition> conditions { get { return _conditions; } }
			private readonly List<Condition> _conditions = new List<Condition>();
			[ProtoMember(3)]
			public List<Action> actions { get { return _actions; } }
			private readonly List<Action> _actions = new List<Action>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Tutorial : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class TutorialCombat : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		/// <summary>
		/// The root's own extension object, separate from those of the nested classes.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

/*
 * Top-level game settings, loaded by the inherited Configuration.LoadFromXml when the element's
 * tag is "GameConfig". Scalar settings come from attributes or from child elements of the same
 * name. combatSetting, initAvatarConfig and uiShowSetting each come from a child element of that
 * name and stay null without one, because they have no initializer. The nested protobuf contracts
 * describe records and sub-settings; several of them declare no properties and carry only their
 * extension object.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ClientServerCommon
{
	[ProtoContract]
	public class GameConfig : Configuration, IExtensible
	{
		/// <summary>
		/// Null until the XML or protobuf supplies it, so code that reads baseAttributes through it
		/// must check for null first.
		/// </summary>
		[ProtoMember(1)]
		public CombatSetting combatSetting { get; set; }
		/// <summary>
		/// Filled from child elements named trainingFactors or TrainingFactor, one TrainingFactor
		/// per element.
		/// </summary>
		[ProtoMember(2)]
		public List<TrainingFactor> trainingFactors { get { return _trainingFactors; } }
		private readonly List<TrainingFactor> _trainingFactors = new List<TrainingFactor>();
		/// <summary>
		/// Parsed as decimal, or as hex after 0x. An empty attribute yields 0, and a missing one
		/// leaves the current value.
		/// </summary>
		[ProtoMember(3)]
		public int maxColumnInFormation { get; set; }
		[ProtoMember(4)]
		public int maxRowInFormationCanUse { get; set; }
		[ProtoMember(5)]
		public int playerNameMax { get; set; }
		[ProtoMember(6)]
		public InitAvatarConfig initAvatarConfig { get; set; }
		[ProtoMember(7)]
		public UIShowSetting uiShowSetting { get; set; }
		/// <summary>
		/// Starts as "" so it is not null when the XML lacks it; the loader trims whitespace from
		/// the value it sets.
		/// </summary>
		[ProtoMember(8)]
		public string forgotAddr { get; set; } = "";

		[ProtoContract]
		public class AndroidEscapeKey : IExtensible
		{
			[ProtoMember(1)]
			public bool open { get; set; }
			/// <summary>
			/// Each child element named ignoreUI or Int32 adds one int, taken from its text or,
			/// when it has no text, from its value attribute; for example,
			/// &lt;ignoreUI&gt;12&lt;/ignoreUI&gt; adds 12.
			/// </summary>
			[ProtoMember(2)]
			public List<int> ignoreUI { get { return _ignoreUI; } }
			private readonly List<int> _ignoreUI = new List<int>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class BattleScore : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class ChannelSetting : IExtensible
		{
			[ProtoMember(1)]
			public int channelId { get; set; }
			/// <summary>
			/// value stays a string, so any number in it is not parsed here.
			/// </summary>
			[ProtoMember(2)]
			public string value { get; set; } = "";

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class CombatMusic : IExtensible
		{
			[ProtoMember(1)]
			public string combatWin { get; set; } = "";
			[ProtoMember(2)]
			public string combatFail { get; set; } = "";

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class CombatSetting : IExtensible
		{
			/// <summary>
			/// Besides baseAttributes children, any child element whose tag equals the item type's
			/// name, Attribute, is also loaded into this list.
			/// </summary>
			[ProtoMember(1)]
			public List<Attribute> baseAttributes { get { return _baseAttributes; } }
			private readonly List<Attribute> _baseAttributes = new List<Attribute>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class CombatSkipSetting : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class ContinueCombat : IExtensible
		{
			[ProtoMember(1)]
			public int maxContinueCombatCount { get; set; }
			[ProtoMember(2)]
			public int continueCombatOpenLevel { get; set; }
			/// <summary>
			/// Filled from children named clearCoolDownCosts or Cost, each Cost loaded under the
			/// same reflective rules.
			/// </summary>
			[ProtoMember(3)]
			public List<Cost> clearCoolDownCosts { get { return _clearCoolDownCosts; } }
			private readonly List<Cost> _clearCoolDownCosts = new List<Cost>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Exchange : IExtensible
		{
			/// <summary>
			/// type is a string here, unlike the int type fields elsewhere, so its XML text is kept
			/// without numeric parsing.
			/// </summary>
			[ProtoMember(1)]
			public string type { get; set; } = "";
			[ProtoMember(2)]
			public int count { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class ExchangeReward : IExtensible
		{
			[ProtoMember(1)]
			public List<Exchange> exchanges { get { return _exchanges; } }
			private readonly List<Exchange> _exchanges = new List<Exchange>();

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class FriendConfig : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class InitAvatarConfig : IExtensible
		{
			/// <summary>
			/// Each child named avatarResourceIds or Int32 adds one id; a hex value such as 0x10
			/// becomes 16.
			/// </summary>
			[ProtoMember(1)]
			public List<int> avatarResourceIds { get { return _avatarResourceIds; } }
			private readonly List<int> _avatarResourceIds = new List<int>();
			[ProtoMember(2)]
			public int selectPlayerAvatarTutorialId { get; set; }
			[ProtoMember(3)]
			public int forceTutorialEndId { get; set; }
			[ProtoMember(4)]
			public int tutorialAnimationId { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class OfficialSetting : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class RecoveryConfig : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class RecoveryItem : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class RobConfig : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class Setting : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class TrainingFactor : IExtensible
		{
			[ProtoMember(1)]
			public int attributeType { get; set; }
			/// <summary>
			/// Parsed with the invariant culture, so 1.5 is read correctly and 1,5 is not. A value
			/// starting with 0x is read as a hex long and then converted to float.
			/// </summary>
			[ProtoMember(2)]
			public float factor { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class UIShowSetting : IExtensible
		{
			/// <summary>
			/// A missing attribute leaves these at 0 because nothing is set, and an empty one
			/// parses to default(int), which is also 0.
			/// </summary>
			[ProtoMember(1)]
			public int maxCountItemInUI { get; set; }
			[ProtoMember(2)]
			public int piecePageCount { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class WorldChatConfig : IExtensible
		{

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		[ProtoContract]
		public class WuXiaFengYunContinueLoginReward : IExtensible
		{
			/// <summary>
			/// Taken from a rewardSetId attribute or child element, matched without regard to case.
			/// </summary>
			[ProtoMember(1)]
			public int rewardSetId { get; set; }

			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}

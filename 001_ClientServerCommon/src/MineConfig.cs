/*
 * Holds the mine configuration as a protobuf-serializable tree: MineConfig lists MineSet entries
 * by player level range, each MineSet lists Mine entries, and each Mine carries an AttrBuff plus
 * RewardBuff entries. MineBuffDesc entries map a buff value to a description through ascending
 * thresholds. Each serialized field has a fixed ProtoMember number; ints use ZigZag encoding and
 * floats use FixedSize. The two dictionaries and the Mine.MineSet back-reference have no
 * ProtoMember, so they are not serialized and are filled by ConstructLogicData after loading.
 * _BuffType and _DetailBuffType register name-to-number pairs that the XML loader uses to parse
 * RewardBuff attributes.
 */
using System.Collections.Generic;
using System.Security;
using ProtoBuf;
using System.ComponentModel;

namespace ClientServerCommon
{
	[ProtoContract( Name = @"MineConfig")]
	public  partial class MineConfig : Configuration, IExtensible
	{	
			/// <summary>
			/// Lookup from Mine.id to Mine, filled by ConstructLogicData in mineSet order. When two
			/// mines share an id, the first one is kept, and GetMineById reads this map.
			/// </summary>
			private Dictionary<int, Mine> id_MineMap = new Dictionary<int, Mine>();
		/// <summary>
		/// Lookup from RewardBuff.buffId to RewardBuff, built across all registered mines. A
		/// repeated buffId is logged and the first entry is kept.
		/// </summary>
		private Dictionary<int, RewardBuff> id_RewardBuffMap = new Dictionary<int, RewardBuff>();
		private int _maxAssistFriendsNum = default(int);
		/// <summary>
		/// ZigZag encoding keeps negative ints short on the wire; non-negative values encode as
		/// compactly as with a plain varint.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"maxAssistFriendsNum", DataFormat = DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		public int maxAssistFriendsNum
		{
			get { return _maxAssistFriendsNum; }
			set { _maxAssistFriendsNum = value; }
		}
		private int _minPlayerValue = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"minPlayerValue", DataFormat = DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		public int minPlayerValue
		{
			get { return _minPlayerValue; }
			set { _minPlayerValue = value; }
		}
		/// <summary>
		/// Read-only list with a getter only. Deserialization and LoadFromXml both append to the
		/// existing instance, and ConstructLogicData walks it in this order.
		/// </summary>
		private readonly List<MineSet> _mineSet = new List<MineSet>();
		[ProtoMember(3, DataFormat = DataFormat.Default, Name=@"mineSet")]
		public List<MineSet> mineSet
		{
			get { return _mineSet; }
		}
		/// <summary>
		/// Filled from the text of a FriendAddBuff_Expression child element; stays empty when that
		/// element is absent.
		/// </summary>
		private string _friendAddBuff_Expression = @"";
		[ProtoMember(4, IsRequired = false, Name=@"friendAddBuff_Expression", DataFormat = DataFormat.Default)]
		[DefaultValue(@"")]
		public string friendAddBuff_Expression
		{
			get { return _friendAddBuff_Expression; }
			set { _friendAddBuff_Expression = value; }
		}
		private string _mineAddBuff_Expression = @"";
		[ProtoMember(5, IsRequired = false, Name=@"mineAddBuff_Expression", DataFormat = DataFormat.Default)]
		[DefaultValue(@"")]
		public string mineAddBuff_Expression
		{
			get { return _mineAddBuff_Expression; }
			set { _mineAddBuff_Expression = value; }
		}
		/// <summary>
		/// Set from the ResetTime attribute through StrParser.ParseDateTime, which yields this long
		/// value.
		/// </summary>
		private long _resetTime = default(long);
		[ProtoMember(6, IsRequired = false, Name=@"resetTime", DataFormat = DataFormat.ZigZag)]
		[DefaultValue(default(long))]
		public long resetTime
		{
			get { return _resetTime; }
			set { _resetTime = value; }
		}
		/// <summary>
		/// Stays null unless a FriendModifierSet child element is loaded; callers must handle null.
		/// </summary>
		private PropertyModifierSet _friendModifierSet = default(PropertyModifierSet);
		[ProtoMember(7, IsRequired = false, Name=@"friendModifierSet", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public PropertyModifierSet friendModifierSet
		{
			get { return _friendModifierSet; }
			set { _friendModifierSet = value; }
		}
		private PropertyModifierSet _mineModifierSet = default(PropertyModifierSet);
		[ProtoMember(8, IsRequired = false, Name=@"mineModifierSet", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public PropertyModifierSet mineModifierSet
		{
			get { return _mineModifierSet; }
			set { _mineModifierSet = value; }
		}
		private int _minRefreshSecond = default(int);
		[ProtoMember(9, IsRequired = false, Name=@"minRefreshSecond", DataFormat = DataFormat.ZigZag)]
		[DefaultValue(default(int))]
		public int minRefreshSecond
		{
			get { return _minRefreshSecond; }
			set { _minRefreshSecond = value; }
		}
		/// <summary>
		/// GetBuffDescByBuffValue treats these entries as sorted by ascending fromValue, so XML
		/// order matters.
		/// </summary>
		private readonly List<MineBuffDesc> _mineBuffDescs = new List<MineBuffDesc>();
		[ProtoMember(10, DataFormat = DataFormat.Default, Name=@"mineBuffDescs")]
		public List<MineBuffDesc> mineBuffDescs
		{
			get { return _mineBuffDescs; }
		}
		
		
		[ProtoContract( Name = @"MineSet")]
		public partial class MineSet : IExtensible
		{	
			/// <summary>
			/// Inclusive-looking level bounds read as decimal attributes; each defaults to 0 when
			/// its attribute is missing.
			/// </summary>
			private int _levelFrom = default(int);
			[ProtoMember(1, IsRequired = false, Name=@"levelFrom", DataFormat = DataFormat.ZigZag)]
			[DefaultValue(default(int))]
			public int levelFrom
			{
				get { return _levelFrom; }
				set { _levelFrom = value; }
			}
			private int _levelTo = default(int);
			[ProtoMember(2, IsRequired = false, Name=@"levelTo", DataFormat = DataFormat.ZigZag)]
			[DefaultValue(default(int))]
			public int levelTo
			{
				get { return _levelTo; }
				set { _levelTo = value; }
			}
			/// <summary>
			/// Every mine in this list that ConstructLogicData registers gets its MineSet
			/// back-reference pointed at this set.
			/// </summary>
			private readonly List<Mine> _mines = new List<Mine>();
			[ProtoMember(3, DataFormat = DataFormat.Default, Name=@"mines")]
			public List<Mine> mines
			{
				get { return _mines; }
			}
			
			
			
			/// <summary>
			/// Holds protobuf fields not known to this contract. The Extensible helper creates it
			/// lazily only when createIfMissing is true.
			/// </summary>
			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
		}
		[ProtoContract( Name = @"Mine")]
		public partial class Mine : IExtensible
		{	
			/// <summary>
			/// Back-reference to the owning MineSet. It is not serialized and stays null until
			/// ConstructLogicData sets it. A mine skipped for a duplicate id keeps null.
			/// </summary>
			private MineConfig.MineSet _mineSet;
			
			/// <summary>
			/// Parsed from the Id attribute as hexadecimal and used as the key in id_MineMap.
			/// </summary>
			private int _id = default(int);
			[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.ZigZag)]
			[DefaultValue(default(int))]
			public int id
			{
				get { return _id; }
				set { _id = value; }
			}
			private AttrBuff _attrBuff = default(AttrBuff);
			[ProtoMember(2, IsRequired = false, Name=@"attrBuff", DataFormat = DataFormat.Default)]
			[DefaultValue(null)]
			public AttrBuff attrBuff
			{
				get { return _attrBuff; }
				set { _attrBuff = value; }
			}
			private readonly List<RewardBuff> _rewardBuffs = new List<RewardBuff>();
			[ProtoMember(3, DataFormat = DataFormat.Default, Name=@"rewardBuffs")]
			public List<RewardBuff> rewardBuffs
			{
				get { return _rewardBuffs; }
			}
			/// <summary>
			/// Also parsed as hexadecimal from the SceneId attribute.
			/// </summary>
			private int _sceneId = default(int);
			[ProtoMember(4, IsRequired = false, Name=@"sceneId", DataFormat = DataFormat.ZigZag)]
			[DefaultValue(default(int))]
			public int sceneId
			{
				get { return _sceneId; }
				set { _sceneId = value; }
			}
			public MineConfig.MineSet MineSet { get { return _mineSet; } set { _mineSet = value; } }
			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
		}
		
		/// <summary>
		/// Values stored in RewardBuff.buffType. Unknown is not registered by Initialize; it equals
		/// the 0 default that the loader passes to Parse.
		/// </summary>
		public class _BuffType : TypeNameContainer<_BuffType>
		{
			public const int Unknown= 0;
		
			public const int Buff= 1;
		
			public const int Item= 2;
		
			/// <summary>
			/// Returns true only if both RegisterType calls succeed, because the results are
			/// combined with &amp;=.
			/// </summary>
			public static bool Initialize()
			{
				bool bResult = true;
			
				bResult &=RegisterType(@"Buff", Buff);
			
				bResult &=RegisterType(@"Item", Item);
			
				return bResult;
			}
			
		}
		
		/// <summary>
		/// Values for RewardBuff.type when buffType is not Item. Unknown is left unregistered, like
		/// in _BuffType.
		/// </summary>
		public class _DetailBuffType : TypeNameContainer<_DetailBuffType>
		{
			public const int Unknown= 0;
		
			public const int Experience= 1;
		
			public const int ArenaPoint= 2;
		
			public static bool Initialize()
			{
				bool bResult = true;
			
				bResult &=RegisterType(@"Experience", Experience);
			
				bResult &=RegisterType(@"ArenaPoint", ArenaPoint);
			
				return bResult;
			}
			
		}
		[ProtoContract( Name = @"AttrBuff")]
		public partial class AttrBuff : IExtensible
		{	
			/// <summary>
			/// FixedSize stores each float as four bytes instead of a varint.
			/// </summary>
			private float _minAttrBuff = default(float);
			[ProtoMember(1, IsRequired = false, Name=@"minAttrBuff", DataFormat = DataFormat.FixedSize)]
			[DefaultValue(default(float))]
			public float minAttrBuff
			{
				get { return _minAttrBuff; }
				set { _minAttrBuff = value; }
			}
			/// <summary>
			/// Read as a decimal int from the InvincibleTimeMins attribute, with 0 when it is
			/// absent.
			/// </summary>
			private int _InvincibleTimeMins = default(int);
			[ProtoMember(2, IsRequired = false, Name=@"InvincibleTimeMins", DataFormat = DataFormat.ZigZag)]
			[DefaultValue(default(int))]
			public int InvincibleTimeMins
			{
				get { return _InvincibleTimeMins; }
				set { _InvincibleTimeMins = value; }
			}
			private float _initBuff = default(float);
			[ProtoMember(3, IsRequired = false, Name=@"initBuff", DataFormat = DataFormat.FixedSize)]
			[DefaultValue(default(float))]
			public float initBuff
			{
				get { return _initBuff; }
				set { _initBuff = value; }
			}
			private float _deltaDecrease = default(float);
			[ProtoMember(4, IsRequired = false, Name=@"deltaDecrease", DataFormat = DataFormat.FixedSize)]
			[DefaultValue(default(float))]
			public float deltaDecrease
			{
				get { return _deltaDecrease; }
				set { _deltaDecrease = value; }
			}
			
			
			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
		}
		[ProtoContract( Name = @"RewardBuff")]
		public partial class RewardBuff : IExtensible
		{	
			/// <summary>
			/// Holds a _BuffType value, and it decides how type is read. With Item, type is a hex
			/// item id. With any other value, type is a _DetailBuffType value.
			/// </summary>
			private int _buffType = default(int);
			[ProtoMember(1, IsRequired = false, Name=@"buffType", DataFormat = DataFormat.ZigZag)]
			[DefaultValue(default(int))]
			public int buffType
			{
				get { return _buffType; }
				set { _buffType = value; }
			}
			private int _type = default(int);
			[ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.ZigZag)]
			[DefaultValue(default(int))]
			public int type
			{
				get { return _type; }
				set { _type = value; }
			}
			/// <summary>
			/// Holds a PropertyModifier._ValueModifyType value parsed by name.
			/// </summary>
			private int _modifyType = default(int);
			[ProtoMember(3, IsRequired = false, Name=@"modifyType", DataFormat = DataFormat.ZigZag)]
			[DefaultValue(default(int))]
			public int modifyType
			{
				get { return _modifyType; }
				set { _modifyType = value; }
			}
			private float _value = default(float);
			[ProtoMember(4, IsRequired = false, Name=@"value", DataFormat = DataFormat.FixedSize)]
			[DefaultValue(default(float))]
			public float value
			{
				get { return _value; }
				set { _value = value; }
			}
			private int _timeDeltaMins = default(int);
			[ProtoMember(5, IsRequired = false, Name=@"timeDeltaMins", DataFormat = DataFormat.ZigZag)]
			[DefaultValue(default(int))]
			public int timeDeltaMins
			{
				get { return _timeDeltaMins; }
				set { _timeDeltaMins = value; }
			}
			/// <summary>
			/// Read from the hexadecimal Id attribute and used as the key in id_RewardBuffMap, so
			/// it should be unique across all mines.
			/// </summary>
			private int _buffId = default(int);
			[ProtoMember(6, IsRequired = false, Name=@"buffId", DataFormat = DataFormat.ZigZag)]
			[DefaultValue(default(int))]
			public int buffId
			{
				get { return _buffId; }
				set { _buffId = value; }
			}
			
			
			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
		}
		[ProtoContract( Name = @"MineBuffDesc")]
		public partial class MineBuffDesc : IExtensible
		{	
			/// <summary>
			/// Lower threshold for this description. For thresholds 0, 10 and 20, the entry with 10
			/// covers values in (0, 10].
			/// </summary>
			private float _fromValue = default(float);
			[ProtoMember(1, IsRequired = false, Name=@"fromValue", DataFormat = DataFormat.FixedSize)]
			[DefaultValue(default(float))]
			public float fromValue
			{
				get { return _fromValue; }
				set { _fromValue = value; }
			}
			private string _desc = @"";
			[ProtoMember(2, IsRequired = false, Name=@"desc", DataFormat = DataFormat.Default)]
			[DefaultValue(@"")]
			public string desc
			{
				get { return _desc; }
				set { _desc = value; }
			}
			
			
			private IExtension extensionObject;
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
		}
  
		/// <summary>
		/// Extension store for unknown fields on the top-level message, created on demand like
		/// those in the nested types.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
	}
}

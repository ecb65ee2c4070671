/*
 * Reads event (activity) settings from an XML tree of SecurityElement nodes into protobuf-net
 * contract objects, then builds id lookups over them. LoadFromXml dispatches each child tag to a
 * per-kind loader. Each loader builds one typed object from its own attributes and children, and
 * passes any nested Activity node to LoadActivityFromXml. That call appends a shared Activity
 * record (open and close times, reset rules, days of time cells) to _activities under the
 * wrapper's ActivityId. ConstructLogicData must run after loading: it indexes activities by id,
 * each activity's days by id, and the tiers of both accumulate activities into one map. Until then
 * GetActivityById and GetDayById return null. The ProtoMember tags fix the binary form, so
 * changing a tag number breaks reading data written with the old one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security;
using ProtoBuf;

namespace ClientServerCommon
{
    /// <summary>
    /// 活动配置
    /// </summary>
    [ProtoContract(Name = @"ActivityConfig")]
    public class ActivityConfig : Configuration, IExtensible
    {
        /// <summary>
        /// Integer codes for the kinds of start requirement a Requirement can carry. The names are
        /// registered through the TypeNameContainer base so that Parse in LoadRequirementFromXml
        /// can turn a Type attribute into one of these codes.
        /// </summary>
        public class _ActivityRequirementType : TypeNameContainer<_ActivityRequirementType>
        {
            /// <summary>
            /// Zero is never registered in Initialize. It is only used as the fallback code when a
            /// Type attribute cannot be parsed.
            /// </summary>
            public const int UnKnow = 0;
            public const int PlayerLevel = 1;
            public const int VipLevel = 2;

            public static bool Initialize()
            {
                // Starts true and is ANDed with each registration result, so it stays true only if
                // every RegisterType call succeeds.
                bool result = true;
                // The &= operator does not short-circuit, so VipLevel is still registered even if
                // this first registration returns false.
                result &= RegisterType("PlayerLevel", PlayerLevel, "PlayerLevel");
                result &= RegisterType("VipLevel", VipLevel, "VipLevel");
                // False means at least one name failed to register. Initizlize discards this
                // value.
                return result;
            }
        }

        /// <summary>
        /// 累计充值/累计消费活动
        /// </summary>
        [ProtoContract(Name = @"AccumulateActivity")]
        public class AccumulateActivity : IExtensible
        {
            /// <summary>
            /// The same type backs both the accumulate-purchase and the accumulate-cost activities.
            /// LoadFromXml stores them in separate fields. This id is the wrapper's hex ActivityId,
            /// and it is also the key of the matching Activity entry in id_ActivityMap.
            /// </summary>
            private int _activityId;
            /// <summary>
            /// TwosComplement writes a plain protobuf varint. DefaultValue 0 means a zero id is
            /// left off the wire and reads back as the field's initial 0.
            /// </summary>
            [ProtoMember(1, IsRequired = false, Name = @"activityId", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int activityId
            {
                get { return _activityId; }
                set { _activityId = value; }
            }

            /// <summary>
            /// The list is readonly and exposed only through a getter. Both the XML loader and
            /// protobuf-net deserialization add to this existing instance rather than replacing it.
            /// </summary>
            private readonly List<Accumulation> _accumulations = new List<Accumulation>();
            [ProtoMember(2, DataFormat = DataFormat.Default, Name = @"accumulations")]
            public List<Accumulation> accumulations
            {
                get { return _accumulations; }
            }

            /// <summary>
            /// Holds protobuf fields this contract does not declare, so they survive a
            /// read-then-write round trip. It stays null until something asks for it with
            /// createIfMissing set.
            /// </summary>
            private IExtension extensionObject;

            /// <summary>
            /// Extensible.GetExtensionObject creates the storage lazily through the ref field when
            /// createIfMissing is true; otherwise it returns whatever is already stored, possibly
            /// null.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 累计
        /// </summary>
        [ProtoContract(Name = @"Accumulation")]
        public class Accumulation : IExtensible
        {
            /// <summary>
            /// Read from a hex Id attribute. ConstructLogicData uses this value as the key in
            /// id_AccumulationMap, a map shared by cost and purchase tiers, so an id may appear in
            /// only one of the two activities.
            /// </summary>
            private int _id;
            [DefaultValue(default(int))]
            [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
            public int id
            {
                get { return _id; }
                set { _id = value; }
            }

            /// <summary>
            /// Parsed from the decimal Money attribute of the Accumulation node.
            /// </summary>
            private int _money;
            [DefaultValue(default(int))]
            [ProtoMember(2, IsRequired = false, Name = @"money", DataFormat = DataFormat.TwosComplement)]
            public int money
            {
                get { return _money; }
                set { _money = value; }
            }

            /// <summary>
            /// Filled only from Reward children, in document order. Any other child tag under an
            /// Accumulation node is skipped.
            /// </summary>
            private readonly List<Reward> _rewards = new List<Reward>();
            [ProtoMember(3, DataFormat = DataFormat.Default, Name = @"rewards")]
            public List<Reward> rewards
            {
                get { return _rewards; }
            }

            /// <summary>
            /// Unknown-field storage, created on demand through GetExtensionObject below.
            /// </summary>
            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 活动
        /// </summary>
        [ProtoContract(Name = @"Activity")]
        public class Activity : IExtensible
        {
            /// <summary>
            /// Top-level Activity nodes take this from their own hex Id attribute. Nested ones take
            /// the enclosing activity's ActivityId (see LoadActivityFromXml). It is the key of
            /// id_ActivityMap.
            /// </summary>
            private int _id;
            [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int id
            {
                get { return _id; }
                set { _id = value; }
            }

            /// <summary>
            /// Value returned by StrParser.ParseDateTime for the OpenTime attribute. The same
            /// attribute's raw text is also kept in openTimeStr.
            /// </summary>
            private long _openTime;
            [DefaultValue(default(long))]
            [ProtoMember(2, IsRequired = false, Name = @"openTime", DataFormat = DataFormat.TwosComplement)]
            public long openTime
            {
                get { return _openTime; }
                set { _openTime = value; }
            }
            /// <summary>
            /// Parsed from CloseTime the same way as openTime. The raw text goes to closeTimeStr.
            /// </summary>
            private long _closeTime;
            [DefaultValue(default(long))]
            [ProtoMember(3, IsRequired = false, Name = @"closeTime", DataFormat = DataFormat.TwosComplement)]
            public long closeTime
            {
                get { return _closeTime; }
                set { _closeTime = value; }
            }
            /// <summary>
            /// Taken from the IsValid attribute through StrParser.ParseBool.
            /// </summary>
            private bool _isValid;
            [DefaultValue(default(bool))]
            [ProtoMember(4, IsRequired = false, Name = @"isValid", DataFormat = DataFormat.Default)]
            public bool isValid
            {
                get { return _isValid; }
                set { _isValid = value; }
            }
            /// <summary>
            /// Code from the _TimeDurationType name table, or 0 when the TimeDurationType attribute
            /// does not parse.
            /// </summary>
            private int _timeDurationType;
            [DefaultValue(default(int))]
            [ProtoMember(5, IsRequired = false, Name = @"timeDurationType", DataFormat = DataFormat.TwosComplement)]
            public int timeDurationType
            {
                get { return _timeDurationType; }
                set { _timeDurationType = value; }
            }
            /// <summary>
            /// One entry per Day child, in document order. An entry is null when LoadDayFromXml
            /// rejected that Day because it had a non-TimeCell child. ConstructLogicData skips such
            /// nulls when building id_DayMap.
            /// </summary>
            private readonly List<Day> _days = new List<Day>();
            [ProtoMember(6, DataFormat = DataFormat.Default, Name = @"days")]
            public List<Day> days
            {
                get { return _days; }
            }
            /// <summary>
            /// Parsed with the same _TimeDurationType table as timeDurationType, from the ResetType
            /// attribute, with 0 as the fallback.
            /// </summary>
            private int _resetType;
            [DefaultValue(default(int))]
            [ProtoMember(7, IsRequired = false, Name = @"resetType", DataFormat = DataFormat.TwosComplement)]
            public int resetType
            {
                get { return _resetType; }
                set { _resetType = value; }
            }
            /// <summary>
            /// The ResetTime attribute after StrParser.ParseDateTime. It is read as a millisecond
            /// count by resetDateTime.
            /// </summary>
            private long _resetTime;
            [DefaultValue(default(long))]
            [ProtoMember(8, IsRequired = false, Name = @"resetTime", DataFormat = DataFormat.TwosComplement)]
            public long resetTime
            {
                get { return _resetTime; }
                set { _resetTime = value; }
            }
            /// <summary>
            /// Multiplies by TimeSpan.TicksPerMillisecond (10,000) and treats the result as ticks
            /// since DateTime.MinValue. For example, 86,400,000 becomes 864,000,000,000 ticks,
            /// which is midnight on 2 January of year 1. The value is rebuilt on every read and,
            /// lacking ProtoMember, is never serialized. A negative resetTime makes the DateTime
            /// constructor throw ArgumentOutOfRangeException.
            /// </summary>
            public DateTime resetDateTime { get { return new DateTime(_resetTime*TimeSpan.TicksPerMillisecond); } }
            /// <summary>
            /// The loader stores -1 when ResetDayIndex is absent, so 0 remains a real index.
            /// Because -1 differs from the declared default 0, it is written to the wire, and as a
            /// TwosComplement varint it takes ten bytes.
            /// </summary>
            private int _resetDayIndex;
            [DefaultValue(default(int))]
            [ProtoMember(9, IsRequired = false, Name = @"resetDayIndex", DataFormat = DataFormat.TwosComplement)]
            public int resetDayIndex
            {
                get { return _resetDayIndex; }
                set { _resetDayIndex = value; }
            }
            /// <summary>
            /// Kept as the raw RelativeOpenTime text. Nothing in this class interprets it.
            /// DefaultValue "" keeps an empty string off the wire.
            /// </summary>
            private string _relativeOpenTime = "";
            [DefaultValue("")]
            [ProtoMember(10, IsRequired = false, Name = @"relativeOpenTime", DataFormat = DataFormat.Default)]
            public string relativeOpenTime
            {
                get { return _relativeOpenTime; }
                set { _relativeOpenTime = value; }
            }
            /// <summary>
            /// Raw RelativeCloseTime text, stored and serialized the same way as relativeOpenTime.
            /// </summary>
            private string _relativeCloseTime = "";
            [DefaultValue("")]
            [ProtoMember(11, IsRequired = false, Name = @"relativeCloseTime", DataFormat = DataFormat.Default)]
            public string relativeCloseTime
            {
                get { return _relativeCloseTime; }
                set { _relativeCloseTime = value; }
            }
            /// <summary>
            /// Holds the unparsed OpenTime text. It has only a setter and no ProtoMember, so it is
            /// filled only during XML load and never serialized.
            /// </summary>
            private string openTimeStr;
            public string OpenTimeStr { set { openTimeStr = value; } }
            /// <summary>
            /// Unparsed CloseTime text, handled the same way as openTimeStr.
            /// </summary>
            private string closeTimeStr;
            public string CloseTimeStr { set { closeTimeStr = value; } }
            /// <summary>
            /// The loader stores -1 when UIIndex is missing, mirroring resetDayIndex, and that -1
            /// is written to the wire because it is not the declared default.
            /// </summary>
            private int _uiIndex;
            [DefaultValue(default(int))]
            [ProtoMember(12, IsRequired = false, Name = @"uiIndex", DataFormat = DataFormat.TwosComplement)]
            public int uiIndex
            {
                get { return _uiIndex; }
                set { _uiIndex = value; }
            }

            /// <summary>
            /// Public and not serialized. It is empty until ConstructLogicData runs, which adds the
            /// first non-null Day for each id and silently ignores later days with the same id.
            /// </summary>
            public Dictionary<int, Day> id_DayMap = new Dictionary<int, Day>();
            /// <summary>
            /// Looks up id_DayMap. It returns null both for an unknown id and for any call made
            /// before ConstructLogicData has filled the map.
            /// </summary>
            public Day GetDayById(int id)
            {
                Day ret;
                if (!id_DayMap.TryGetValue(id, out ret))
                {
                    return null;
                }
                return ret;
            }

            /// <summary>
            /// Unknown-field storage for the Activity contract, created on demand.
            /// </summary>
            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 活动交换活动
        /// </summary>
        [ProtoContract(Name = @"ActivityExchangeActivity")]
        public class ActivityExchangeActivity : IExtensible
        {
            /// <summary>
            /// Carries only its hex ActivityId. Its times and days live in the Activity record that
            /// its nested Activity node adds under this same id.
            /// </summary>
            private int _activityId;
            [DefaultValue(default(int))]
            [ProtoMember(1, IsRequired = false, Name = @"activityId", DataFormat = DataFormat.TwosComplement)]
            public int activityId
            {
                get { return _activityId; }
                set { _activityId = value; }
            }

            /// <summary>
            /// Unknown-field storage, created lazily.
            /// </summary>
            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 答题活动
        /// </summary>
        [ProtoContract(Name = @"AnswerQuestionActivity")]
        public class AnswerQuestionActivity : IExtensible
        {
            /// <summary>
            /// Hex ActivityId of the question activity. It also becomes the id of its nested
            /// Activity entry.
            /// </summary>
            private int _activityId;
            [DefaultValue(default(int))]
            [ProtoMember(1, IsRequired = false, Name = @"activityId", DataFormat = DataFormat.TwosComplement)]
            public int activityId
            {
                get { return _activityId; }
                set { _activityId = value; }
            }

            /// <summary>
            /// One Question per Question child node, in document order.
            /// </summary>
            private readonly List<Question> _questionConfigs = new List<Question>();
            [ProtoMember(2, DataFormat = DataFormat.Default, Name = @"questionConfigs")]
            public List<Question> questionConfigs
            {
                get { return _questionConfigs; }
            }

            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 兑换商品
        /// </summary>
        [ProtoContract(Name = @"ClaimGood")]
        public class ClaimGood : IExtensible
        {
            /// <summary>
            /// Parsed with ParseDecInt, so this id is decimal, unlike most activity and reward ids
            /// in this file, which are read as hex.
            /// </summary>
            private int _id;
            [DefaultValue(default(int))]
            [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
            public int id
            {
                get { return _id; }
                set { _id = value; }
            }

            /// <summary>
            /// OpenTime of this claimable good, converted by StrParser.ParseDateTime.
            /// </summary>
            private long _openTime;
            [DefaultValue(default(long))]
            [ProtoMember(2, IsRequired = false, Name = @"openTime", DataFormat = DataFormat.TwosComplement)]
            public long openTime
            {
                get { return _openTime; }
                set { _openTime = value; }
            }

            /// <summary>
            /// The explicit 0 is the same as the declared default, so an unset closeTime is omitted
            /// when serialized.
            /// </summary>
            private long _closeTime = 0;
            [ProtoMember(3, IsRequired = false, Name = @"closeTime", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(long))]
            public long closeTime
            {
                get { return _closeTime; }
                set { _closeTime = value; }
            }

            /// <summary>
            /// Raw OpenTime and CloseTime text, used for client display. These setter-only fields
            /// carry no ProtoMember, so they are never serialized.
            /// </summary>
            String openTimeStr;
            public String OpenTimeStr { set { openTimeStr = value; } }
            String closeTimeStr;
            public String CloseTimeStr { set { closeTimeStr = value; } }

            /// <summary>
            /// Filled from Reward children only; other child tags under ClaimGood are skipped.
            /// </summary>
            private readonly List<Reward> _rewards = new List<Reward>();
            [ProtoMember(4, DataFormat = DataFormat.Default, Name = @"rewards")]
            public List<Reward> rewards
            {
                get { return _rewards; }
            }

            /// <summary>
            /// Description attribute text, or "" when missing. The empty default is not written to
            /// the wire.
            /// </summary>
            private string _description = "";
            [ProtoMember(5, IsRequired = false, Name = @"description", DataFormat = DataFormat.Default)]
            [DefaultValue("")]
            public string description
            {
                get { return _description; }
                set { _description = value; }
            }

            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 连续登陆活动
        /// </summary>
        [ProtoContract(Name = @"ContinueActivity")]
        public class ContinueActivity : IExtensible
        {
            /// <summary>
            /// Hex ActivityId. The remaining fields are attributes on the same ContinueActivity
            /// node.
            /// </summary>
            private int _activityId;
            [DefaultValue(default(int))]
            [ProtoMember(1, IsRequired = false, Name = @"activityId", DataFormat = DataFormat.TwosComplement)]
            public int activityId
            {
                get { return _activityId; }
                set { _activityId = value; }
            }

            /// <summary>
            /// Decimal FirstCount attribute; it pairs with firstRewardSetId.
            /// </summary>
            private int _firstCount;
            [DefaultValue(default(int))]
            [ProtoMember(2, IsRequired = false, Name = @"firstCount", DataFormat = DataFormat.TwosComplement)]
            public int firstCount
            {
                get { return _firstCount; }
                set { _firstCount = value; }
            }

            /// <summary>
            /// Hex FirstRewardSetId attribute.
            /// </summary>
            private int _firstRewardSetId;
            [DefaultValue(default(int))]
            [ProtoMember(3, IsRequired = false, Name = @"firstRewardSetId", DataFormat = DataFormat.TwosComplement)]
            public int firstRewardSetId
            {
                get { return _firstRewardSetId; }
                set { _firstRewardSetId = value; }
            }

            /// <summary>
            /// Decimal SecondCount attribute; it pairs with secondRewardSetId.
            /// </summary>
            private int _secondCount;
            [DefaultValue(default(int))]
            [ProtoMember(4, IsRequired = false, Name = @"secondCount", DataFormat = DataFormat.TwosComplement)]
            public int secondCount
            {
                get { return _secondCount; }
                set { _secondCount = value; }
            }

            /// <summary>
            /// Hex SecondRewardSetId attribute.
            /// </summary>
            private int _secondRewardSetId;
            [DefaultValue(default(int))]
            [ProtoMember(5, IsRequired = false, Name = @"secondRewardSetId", DataFormat = DataFormat.TwosComplement)]
            public int secondRewardSetId
            {
                get { return _secondRewardSetId; }
                set { _secondRewardSetId = value; }
            }

            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 轮回活动
        /// </summary>
        [ProtoContract(Name = @"CycleActivity")]
        public class CycleActivity : IExtensible
        {
            /// <summary>
            /// Hex ActivityId of the cycle activity, which is also used for its nested Activity
            /// entry.
            /// </summary>
            private int _activityId;
            [DefaultValue(default(int))]
            [ProtoMember(1, IsRequired = false, Name = @"activityId", DataFormat = DataFormat.TwosComplement)]
            public int activityId
            {
                get { return _activityId; }
                set { _activityId = value; }
            }

            /// <summary>
            /// Null until a CycleResetConfig child is read. If several such children appear, the
            /// last one wins.
            /// </summary>
            private CycleResetConfig _resetConfig = null;
            [DefaultValue(null)]
            [ProtoMember(2, IsRequired = false, Name = @"resetConfig", DataFormat = DataFormat.Default)]
            public CycleResetConfig resetConfig
            {
                get { return _resetConfig; }
                set { _resetConfig = value; }
            }

            /// <summary>
            /// Despite the name, holds CycleRewardSet objects, one for each RewardSet child found
            /// under any CycleDoneRewardSet node, in document order.
            /// </summary>
            private readonly List<CycleRewardSet> _cycleDoneRewardSetIds = new List<CycleRewardSet>();
            [ProtoMember(3, DataFormat = DataFormat.Default, Name = @"cycleDoneRewardSetIds")]
            public List<CycleRewardSet> cycleDoneRewardSetIds
            {
                get { return _cycleDoneRewardSetIds; }
            }

            /// <summary>
            /// Cost tiers gathered from every CostSet node. GetCostByNotFreeTime picks one of them
            /// by fromStep, so list order matters only when two tiers share a fromStep.
            /// </summary>
            private readonly List<Cost> _costs = new List<Cost>();
            [ProtoMember(4, DataFormat = DataFormat.Default, Name = @"costs")]
            public List<Cost> costs
            {
                get { return _costs; }
            }
            
            // 根据玩家消费次数获取非免费消费需要的货物. 
            public Cost GetCostByNotFreeTime(int times)
            {
                // Finds the tier with the largest fromStep that is still no more than times. For
                // example, with tiers at fromStep 0, 5 and 10 and times 7, the tier at 5 is chosen
                // whatever the list order. It then returns a new Cost priced linearly from that
                // tier's start.
                Cost validCost = null;
                foreach (Cost c in _costs)
                {
                    // Skips a tier whose fromStep is below the current best. Equal fromStep is not
                    // skipped, so among tiers with the same start the last one in the list wins.
                    if (validCost != null && !(validCost.fromStep <= c.fromStep))
                    {
                        continue;
                    }
                    // A tier applies only once the count has reached its fromStep. Tiers that
                    // start later than times are never chosen.
                    if (times >= c.fromStep)
                    {
                        validCost = c;
                    }
                }

                // Null when the list is empty or every tier starts after times.
                if (validCost == null)
                {
                    return null;
                }

                // The result carries only id and count; any other Cost members keep their
                // defaults. For example, fromStep 5, count 100, increase 20 and times 8 give 100 +
                // (8 - 5) * 20 = 160.
                return new Cost(){id = validCost.id, count = validCost.count + (times - validCost.fromStep)*validCost.increase};
            }

            /// <summary>
            /// Unknown-field storage, created on demand.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }


        /// <summary>
        /// 轮回重置配置.
        /// </summary>
        [ProtoContract(Name = @"CycleResetConfig")]
        public class CycleResetConfig : IExtensible
        {
            /// <summary>
            /// Decimal InitialPos attribute of the CycleResetConfig node.
            /// </summary>
            private int _initialPos;
            [DefaultValue(default(int))]
            [ProtoMember(1, IsRequired = false, Name = @"initialPos", DataFormat = DataFormat.TwosComplement)]
            public int initialPos
            {
                get { return _initialPos; }
                set { _initialPos = value; }
            }

            /// <summary>
            /// Decimal InitialCycle attribute.
            /// </summary>
            private int _initialCycle;
            [DefaultValue(default(int))]
            [ProtoMember(2, IsRequired = false, Name = @"initialCycle", DataFormat = DataFormat.TwosComplement)]
            public int initialCycle
            {
                get { return _initialCycle; }
                set { _initialCycle = value; }
            }

            /// <summary>
            /// Decimal InitialFreeTimes attribute.
            /// </summary>
            private int _initialFreeTimes;
            [DefaultValue(default(int))]
            [ProtoMember(3, IsRequired = false, Name = @"initialFreeTimes", DataFormat = DataFormat.TwosComplement)]
            public int initialFreeTimes
            {
                get { return _initialFreeTimes; }
                set { _initialFreeTimes = value; }
            }

            /// <summary>
            /// Unknown-field storage for the cycle reset contract.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 天
        /// </summary>
        [ProtoContract(Name = @"Day")]
        public class Day : IExtensible
        {
            /// <summary>
            /// Decimal Id of the Day node. It is the key under which ConstructLogicData stores the
            /// day in its activity's id_DayMap.
            /// </summary>
            private int _id;
            [DefaultValue(default(int))]
            [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
            public int id
            {
                get { return _id; }
                set { _id = value; }
            }

            /// <summary>
            /// Time cells in document order. A Day object exists only if every one of its child
            /// nodes was a TimeCell.
            /// </summary>
            private readonly List<TimeCell> _timeCells = new List<TimeCell>();
            [ProtoMember(2, DataFormat = DataFormat.Default, Name = @"timeCells")]
            public List<TimeCell> timeCells
            {
                get { return _timeCells; }
            }

            /// <summary>
            /// Unknown-field storage, created lazily.
            /// </summary>
            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 交换活动
        /// </summary>
        [ProtoContract(Name = @"ExchangeActivity")]
        public class ExchangeActivity : IExtensible
        {
            /// <summary>
            /// Only the hex ActivityId is kept; the schedule lives in the Activity added under the
            /// same id.
            /// </summary>
            private int _activityId;
            [DefaultValue(default(int))]
            [ProtoMember(1, IsRequired = false, Name = @"activityId", DataFormat = DataFormat.TwosComplement)]
            public int activityId
            {
                get { return _activityId; }
                set { _activityId = value; }
            }

            /// <summary>
            /// Unknown-field storage.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 首次领取活动
        /// </summary>
        [ProtoContract(Name = @"FirstGetActivity")]
        public class FirstGetActivity : IExtensible
        {
            /// <summary>
            /// Hex ActivityId; any nested Activity node is recorded under this id.
            /// </summary>
            private int _activityId;
            [DefaultValue(default(int))]
            [ProtoMember(1, IsRequired = false, Name = @"activityId", DataFormat = DataFormat.TwosComplement)]
            public int activityId
            {
                get { return _activityId; }
                set { _activityId = value; }
            }

            /// <summary>
            /// Unknown-field storage.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 固定时间活动
        /// </summary>
        [ProtoContract(Name = @"FixedTimeActivity")]
        public class FixedTimeActivity : IExtensible
        {
            /// <summary>
            /// Hex ActivityId of the fixed-time activity.
            /// </summary>
            private int _activityId;
            [DefaultValue(default(int))]
            [ProtoMember(1, IsRequired = false, Name = @"activityId", DataFormat = DataFormat.TwosComplement)]
            public int activityId
            {
                get { return _activityId; }
                set { _activityId = value; }
            }

            /// <summary>
            /// Filled from Reward children; the field name is singular but it holds every such
            /// reward.
            /// </summary>
            private readonly List<Reward> _reward = new List<Reward>();
            [ProtoMember(2, DataFormat = DataFormat.Default, Name = @"reward")]
            public List<Reward> reward
            {
                get { return _reward; }
            }

            /// <summary>
            /// Unknown-field storage.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 江湖福利活动
        /// </summary>
        [ProtoContract(Name = "JiangHuWelfareActivity")]
        public class JiangHuWelfareActivity : IExtensible
        {
            /// <summary>
            /// Hex ActivityId. The nested Activity entry and refreshTime both come from the
            /// Activity child of this node.
            /// </summary>
            private int _activityId;
            [ProtoMember(1, IsRequired = false, Name = @"activityId", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int activityId
            {
                get { return _activityId; }
                set { _activityId = value; }
            }

            /// <summary>
            /// Built from a ResetConfig child; it stays null without one, and a later child
            /// replaces an earlier one.
            /// </summary>
            private ResetConfig _resetConfig = null;
            [ProtoMember(2, IsRequired = false, Name = @"resetConfig", DataFormat = DataFormat.Default)]
            [DefaultValue(null)]
            public ResetConfig resetConfig
            {
                get { return _resetConfig; }
                set { _resetConfig = value; }
            }

            /// <summary>
            /// Copied from the ResetTime attribute of the nested Activity node, so it matches that
            /// Activity's resetTime.
            /// </summary>
            private long _refreshTime;
            [ProtoMember(3, IsRequired = false, Name = @"refreshTime", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(long))]
            public long refreshTime
            {
                get { return _refreshTime; }
                set { _refreshTime = value; }
            }

            /// <summary>
            /// One Requirement per Requirement child, each holding a type code and a decimal value.
            /// </summary>
            private readonly List<Requirement> _requirements = new List<Requirement>();
            [ProtoMember(4, DataFormat = DataFormat.Default, Name = @"requirements")]
            public List<Requirement> requirements
            {
                get { return _requirements; }
            }

            /// <summary>
            /// Claimable goods in document order, each with its own time window and rewards.
            /// </summary>
            private readonly List<ClaimGood> _claimGoods = new List<ClaimGood>();
            [ProtoMember(5, DataFormat = DataFormat.Default, Name = @"claimGoods")]
            public List<ClaimGood> claimGoods
            {
                get { return _claimGoods; }
            }

            /// <summary>
            /// Unknown-field storage.
            /// </summary>
            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 等级领奖
        /// </summary>
        [ProtoContract(Name = @"LevelRewardActivity")]
        public class LevelRewardActivity : IExtensible
        {
            /// <summary>
            /// Hex ActivityId of the level-reward activity.
            /// </summary>
            private int _activityId;
            [DefaultValue(default(int))]
            [ProtoMember(1, IsRequired = false, Name = @"activityId", DataFormat = DataFormat.TwosComplement)]
            public int activityId
            {
                get { return _activityId; }
                set { _activityId = value; }
            }

            /// <summary>
            /// Built inline by LoadLevelRewardActivityFromXml, one entry per UpgradeReward child.
            /// </summary>
            private readonly List<UpgradeReward> _upgradeRewards = new List<UpgradeReward>();
            [ProtoMember(2, DataFormat = DataFormat.Default, Name = @"upgradeRewards")]
            public List<UpgradeReward> upgradeRewards
            {
                get { return _upgradeRewards; }
            }

            /// <summary>
            /// Unknown-field storage.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 抽奖累计
        /// </summary>
        [ProtoContract(Name = @"LotteryAccumulate")]
        public class LotteryAccumulate : IExtensible
        {
            /// <summary>
            /// Hex Id attribute of a LotteryAccumulate node.
            /// </summary>
            private int _id;
            [DefaultValue(default(int))]
            [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
            public int id
            {
                get { return _id; }
                set { _id = value; }
            }

            /// <summary>
            /// Decimal LotteryQuotaRequired attribute.
            /// </summary>
            private int _lotteryQuotaRequired;
            [DefaultValue(default(int))]
            [ProtoMember(2, IsRequired = false, Name = @"lotteryQuotaRequired", DataFormat = DataFormat.TwosComplement)]
            public int lotteryQuotaRequired
            {
                get { return _lotteryQuotaRequired; }
                set { _lotteryQuotaRequired = value; }
            }

            /// <summary>
            /// Filled from Reward children only.
            /// </summary>
            private readonly List<Reward> _rewards = new List<Reward>();
            [ProtoMember(3, DataFormat = DataFormat.Default, Name = @"rewards")]
            public List<Reward> rewards
            {
                get { return _rewards; }
            }

            /// <summary>
            /// Unknown-field storage.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 抽奖活动
        /// </summary>
        [ProtoContract(Name = @"LotteryActivity")]
        public class LotteryActivity : IExtensible
        {
            /// <summary>
            /// Tag 2, although the field is declared first; lotteryTypes uses tag 1. The tag
            /// numbers, not the declaration order, decide the wire layout.
            /// </summary>
            private int _activityId;
            [DefaultValue(default(int))]
            [ProtoMember(2, IsRequired = false, Name = @"activityId", DataFormat = DataFormat.TwosComplement)]
            public int activityId
            {
                get { return _activityId; }
                set { _activityId = value; }
            }

            /// <summary>
            /// Decimal MaxLotteryQuota attribute, under wire tag 3.
            /// </summary>
            private int _maxLotteryQuota;
            [DefaultValue(default(int))]
            [ProtoMember(3, IsRequired = false, Name = @"maxLotteryQuota", DataFormat = DataFormat.TwosComplement)]
            public int maxLotteryQuota
            {
                get { return _maxLotteryQuota; }
                set { _maxLotteryQuota = value; }
            }

            /// <summary>
            /// Wire tag 1. Entries come from LotteryType children in document order.
            /// </summary>
            private readonly List<LotteryType> _lotteryTypes = new List<LotteryType>();
            [ProtoMember(1, DataFormat = DataFormat.Default, Name = @"lotteryTypes")]
            public List<LotteryType> lotteryTypes
            {
                get { return _lotteryTypes; }
            }

            /// <summary>
            /// Entries from LotteryAccumulate children, under wire tag 4.
            /// </summary>
            private readonly List<LotteryAccumulate> _lotteryAccumulates = new List<LotteryAccumulate>();
            [ProtoMember(4, DataFormat = DataFormat.Default, Name = @"lotteryAccumulates")]
            public List<LotteryAccumulate> lotteryAccumulates
            {
                get { return _lotteryAccumulates; }
            }

            /// <summary>
            /// Unknown-field storage.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 抽奖类型
        /// </summary>
        [ProtoContract(Name = @"LotteryType")]
        public class LotteryType : IExtensible
        {
            /// <summary>
            /// Every Cost child of the LotteryType node, read through Cost.LoadFromXml.
            /// </summary>
            private readonly List<Cost> _costs = new List<Cost>();
            [ProtoMember(1, DataFormat = DataFormat.Default, Name = @"costs")]
            public List<Cost> costs
            {
                get { return _costs; }
            }

            /// <summary>
            /// Desc attribute text.
            /// </summary>
            private string _desc = "";
            [DefaultValue("")]
            [ProtoMember(2, IsRequired = false, Name = @"desc", DataFormat = DataFormat.Default)]
            public string desc
            {
                get { return _desc; }
                set { _desc = value; }
            }

            /// <summary>
            /// Hex RewardSetId attribute.
            /// </summary>
            private int _rewardSetId;
            [DefaultValue(default(int))]
            [ProtoMember(3, IsRequired = false, Name = @"rewardSetId", DataFormat = DataFormat.TwosComplement)]
            public int rewardSetId
            {
                get { return _rewardSetId; }
                set { _rewardSetId = value; }
            }

            /// <summary>
            /// Decimal Index attribute.
            /// </summary>
            private int _index;
            [DefaultValue(default(int))]
            [ProtoMember(4, IsRequired = false, Name = @"index", DataFormat = DataFormat.TwosComplement)]
            public int index
            {
                get { return _index; }
                set { _index = value; }
            }

            /// <summary>
            /// Null unless a QuotaReward child is present; if there are several, the last one is
            /// kept.
            /// </summary>
            private Reward _quotaReward;
            [DefaultValue(null)]
            [ProtoMember(5, IsRequired = false, Name = @"quotaReward", DataFormat = DataFormat.Default)]
            public Reward quotaReward
            {
                get { return _quotaReward; }
                set { _quotaReward = value; }
            }

            /// <summary>
            /// Unknown-field storage.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 月卡活动
        /// </summary>
        [ProtoContract(Name = @"MonthCardActivity")]
        public class MonthCardActivity : IExtensible
        {
            /// <summary>
            /// Hex ActivityId; only the nested Activity schedule accompanies it.
            /// </summary>
            private int _activityId;
            [DefaultValue(default(int))]
            [ProtoMember(1, IsRequired = false, Name = @"activityId", DataFormat = DataFormat.TwosComplement)]
            public int activityId
            {
                get { return _activityId; }
                set { _activityId = value; }
            }

            /// <summary>
            /// Unknown-field storage.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// No loader method of its own: LoadTreasureBowlActivityFromXml fills each instance inline
        /// from a PayAndBenefit node.
        /// </summary>
        [ProtoContract(Name = @"PayAndBenefit")]
        public class PayAndBenefit : IExtensible
        {
            /// <summary>
            /// Decimal Pay attribute.
            /// </summary>
            int _pay;
            [DefaultValue(default(int))]
            [ProtoMember(1, IsRequired = false, Name = @"pay", DataFormat = DataFormat.TwosComplement)]
            public int pay
            {
                get { return _pay; }
                set { _pay = value; }
            }

            /// <summary>
            /// Decimal MinBenefit attribute. Nothing here checks that it is no more than
            /// maxBenefit.
            /// </summary>
            int _minBenefit;
            [DefaultValue(default(int))]
            [ProtoMember(2, IsRequired = false, Name = @"minBenefit", DataFormat = DataFormat.TwosComplement)]
            public int minBenefit
            {
                get { return _minBenefit; }
                set { _minBenefit = value; }
            }

            /// <summary>
            /// Decimal MaxBenefit attribute.
            /// </summary>
            int _maxBenefit;
            [DefaultValue(default(int))]
            [ProtoMember(3, IsRequired = false, Name = @"maxBenefit", DataFormat = DataFormat.TwosComplement)]
            public int maxBenefit
            {
                get { return _maxBenefit; }
                set { _maxBenefit = value; }
            }

            /// <summary>
            /// Unknown-field storage.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 购买
        /// </summary>
        [ProtoContract(Name = @"Purchase")]
        public class Purchase : IExtensible
        {
            /// <summary>
            /// When the MoneyAmount attribute is missing, the loader stores int.MaxValue rather
            /// than 0. Because that differs from the declared default 0, it is written to the wire.
            /// </summary>
            private int _moneyAmount;
            [DefaultValue(default(int))]
            [ProtoMember(1, IsRequired = false, Name = @"moneyAmount", DataFormat = DataFormat.TwosComplement)]
            public int moneyAmount
            {
                get { return _moneyAmount; }
                set { _moneyAmount = value; }
            }

            /// <summary>
            /// Decimal PickCount attribute.
            /// </summary>
            private int _pickCount;
            [DefaultValue(default(int))]
            [ProtoMember(2, IsRequired = false, Name = @"pickCount", DataFormat = DataFormat.TwosComplement)]
            public int pickCount
            {
                get { return _pickCount; }
                set { _pickCount = value; }
            }

            /// <summary>
            /// Filled from Reward children of the Purchase node.
            /// </summary>
            private readonly List<Reward> _rewards = new List<Reward>();
            [ProtoMember(3, DataFormat = DataFormat.Default, Name = @"rewards")]
            public List<Reward> rewards
            {
                get { return _rewards; }
            }

            /// <summary>
            /// Unknown-field storage.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 问题
        /// </summary>
        [ProtoContract(Name = @"Question")]
        public class Question : IExtensible
        {
            /// <summary>
            /// Declared long but filled by ParseDecInt, which yields an int, so values from XML
            /// cannot exceed 2,147,483,647 ms, about 24.8 days.
            /// </summary>
            private long _coolDownMillSeconds;
            [DefaultValue(default(long))]
            [ProtoMember(1, IsRequired = false, Name = @"coolDownMillSeconds", DataFormat = DataFormat.TwosComplement)]
            public long coolDownMillSeconds
            {
                get { return _coolDownMillSeconds; }
                set { _coolDownMillSeconds = value; }
            }

            /// <summary>
            /// Null unless an AnswerReward child is present; the last such child wins.
            /// </summary>
            private Reward _answerReward = null;
            [DefaultValue(null)]
            [ProtoMember(2, IsRequired = false, Name = @"answerReward", DataFormat = DataFormat.Default)]
            public Reward answerReward
            {
                get { return _answerReward; }
                set { _answerReward = value; }
            }

            /// <summary>
            /// Null unless a WrongReward child is present; the last such child wins.
            /// </summary>
            private Reward _wrongReward = null;
            [DefaultValue(null)]
            [ProtoMember(3, IsRequired = false, Name = @"wrongReward", DataFormat = DataFormat.Default)]
            public Reward wrongReward
            {
                get { return _wrongReward; }
                set { _wrongReward = value; }
            }

            /// <summary>
            /// Hex RandomRewardSetId attribute.
            /// </summary>
            private int _randomRewardSetId;
            [DefaultValue(default(int))]
            [ProtoMember(4, IsRequired = false, Name = @"randomRewardSetId", DataFormat = DataFormat.TwosComplement)]
            public int randomRewardSetId
            {
                get { return _randomRewardSetId; }
                set { _randomRewardSetId = value; }
            }

            /// <summary>
            /// Unknown-field storage.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 怒气活动
        /// </summary>
        [ProtoContract(Name = "RageActivity")]
        public class RageActivity : IExtensible
        {
            /// <summary>
            /// Hex ActivityId of the rage activity, also used for its nested Activity entry.
            /// </summary>
            private int _activityId;
            [ProtoMember(1, IsRequired = false, Name = @"activityId", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int activityId
            {
                get { return _activityId; }
                set { _activityId = value; }
            }

            /// <summary>
            /// Filled from Reward children in document order.
            /// </summary>
            private readonly List<Reward> _rewards = new List<Reward>();
            [ProtoMember(2, DataFormat = DataFormat.Default, Name = @"rewards")]
            public List<Reward> rewards
            {
                get { return _rewards; }
            }

            /// <summary>
            /// Decimal MaxRageValue attribute.
            /// </summary>
            private int _maxRageValue;
            [ProtoMember(3, IsRequired = false, Name = @"maxRageValue", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int maxRageValue
            {
                get { return _maxRageValue; }
                set { _maxRageValue = value; }
            }

            /// <summary>
            /// One hex id per QuestId child, taken from that child's Id attribute, in document
            /// order.
            /// </summary>
            private readonly List<int> _questIds = new List<int>();
            [ProtoMember(4, DataFormat = DataFormat.TwosComplement, Name = @"questIds")]
            public List<int> questIds
            {
                get { return _questIds; }
            }

            /// <summary>
            /// Unknown-field storage.
            /// </summary>
            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 启动要求
        /// </summary>
        [ProtoContract(Name = @"Requirement")]
        public class Requirement : IExtensible
        {
            /// <summary>
            /// One of the _ActivityRequirementType codes. It is UnKnow (0) when the Type attribute
            /// does not match a registered name.
            /// </summary>
            private int _type;
            [DefaultValue(default(int))]
            [ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
            public int type
            {
                get { return _type; }
                set { _type = value; }
            }

            /// <summary>
            /// Decimal Value attribute, or 0 when missing.
            /// </summary>
            private int _value;
            [DefaultValue(default(int))]
            [ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = DataFormat.TwosComplement)]
            public int value
            {
                get { return _value; }
                set { _value = value; }
            }

            /// <summary>
            /// Unknown-field storage.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Used only by JiangHuWelfareActivity. Cycle activities use CycleResetConfig instead.
        /// </summary>
        [ProtoContract(Name = @"ResetConfig")]
        public class ResetConfig : IExtensible
        {
            /// <summary>
            /// Code from the _TimeDurationType name table, or 0 when ResetType does not parse.
            /// </summary>
            private int _resetType;
            [ProtoMember(1, IsRequired = false, Name = @"resetType", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int resetType
            {
                get { return _resetType; }
                set { _resetType = value; }
            }

            /// <summary>
            /// ResetTime attribute converted by StrParser.ParseDateTime.
            /// </summary>
            private long _resetTime;
            [DefaultValue(default(long))]
            [ProtoMember(2, IsRequired = false, Name = @"resetTime", DataFormat = DataFormat.TwosComplement)]
            public long resetTime
            {
                get { return _resetTime; }
                set { _resetTime = value; }
            }

            /// <summary>
            /// Unknown-field storage.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 单笔充值/单笔消费活动
        /// </summary>
        [ProtoContract(Name = @"SinglePurchaseActivity")]
        public class SinglePurchaseActivity : IExtensible
        {
            /// <summary>
            /// DefaultValue(0) is the same as default(int) used elsewhere, so a zero id is omitted
            /// on the wire.
            /// </summary>
            private int _activityId;
            [DefaultValue(0)]
            [ProtoMember(1, IsRequired = false, Name = @"activityId", DataFormat = DataFormat.TwosComplement)]
            public int activityId
            {
                get { return _activityId; }
                set { _activityId = value; }
            }

            /// <summary>
            /// One Purchase per Purchase child node, in document order.
            /// </summary>
            private readonly List<Purchase> _purchases = new List<Purchase>();
            [ProtoMember(2, DataFormat = DataFormat.Default, Name = @"purchases")]
            public List<Purchase> purchases
            {
                get { return _purchases; }
            }

            /// <summary>
            /// Unknown-field storage.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 六扇门抢粮.
        /// </summary>
        [ProtoContract(Name = @"SixDoorsActivity")]
        public class SixDoorsActivity : IExtensible
        {
            /// <summary>
            /// Hex ActivityId of the six-doors activity.
            /// </summary>
            private int _activityId;
            [DefaultValue(default(int))]
            [ProtoMember(1, IsRequired = false, Name = @"activityId", DataFormat = DataFormat.TwosComplement)]
            public int activityId
            {
                get { return _activityId; }
                set { _activityId = value; }
            }

            /// <summary>
            /// Decimal DayId attribute, stored as a number only. Nothing in this class resolves it
            /// against id_DayMap.
            /// </summary>
            private int _dayId;
            [DefaultValue(default(int))]
            [ProtoMember(2, IsRequired = false, Name = @"dayId", DataFormat = DataFormat.TwosComplement)]
            public int dayId
            {
                get { return _dayId; }
                set { _dayId = value; }
            }

            /// <summary>
            /// Unknown-field storage.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 时间段
        /// </summary>
        [ProtoContract(Name = @"TimeCell")]
        public class TimeCell : IExtensible
        {
            /// <summary>
            /// StartTime attribute through StrParser.ParseDateTime. A zero start equals the 0L
            /// default and is not written.
            /// </summary>
            private long _startTime;
            [DefaultValue(0L)]
            [ProtoMember(1, IsRequired = false, Name = @"startTime", DataFormat = DataFormat.TwosComplement)]
            public long startTime
            {
                get { return _startTime; }
                set { _startTime = value; }
            }

            /// <summary>
            /// EndTime attribute, parsed the same way. Nothing here checks that it is after
            /// startTime.
            /// </summary>
            private long _endTime;
            [DefaultValue(0L)]
            [ProtoMember(2, IsRequired = false, Name = @"endTime", DataFormat = DataFormat.TwosComplement)]
            public long endTime
            {
                get { return _endTime; }
                set { _endTime = value; }
            }

            /// <summary>
            /// Unknown-field storage.
            /// </summary>
            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }

            /// <summary>
            /// Uses the same millisecond-to-ticks conversion as Activity.resetDateTime. For
            /// example, 3,600,000 gives 36,000,000,000 ticks, which is 01:00 on 1 January of year
            /// 1. It is not serialized.
            /// </summary>
            public DateTime startDateTime
            {
                get
                {
                    return new DateTime(_startTime * TimeSpan.TicksPerMillisecond);
                }
            }

            /// <summary>
            /// Same conversion applied to endTime. A negative endTime would make the DateTime
            /// constructor throw.
            /// </summary>
            public DateTime endDateTime
            {
                get
                {
                    return new DateTime(_endTime * TimeSpan.TicksPerMillisecond);
                }
            }
        }

        /// <summary>
        ///元宝攒活动
        /// </summary>
        [ProtoContract(Name = @"TreasureBowlActivity")]
        public class TreasureBowlActivity : IExtensible
        {
            /// <summary>
            /// Hex ActivityId of the treasure-bowl activity.
            /// </summary>
            private int _activityId;
            [ProtoMember(1, IsRequired = false, Name = @"activityId", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int activityId
            {
                get { return _activityId; }
                set { _activityId = value; }
            }

            /// <summary>
            /// Benefit tiers built inline from PayAndBenefit children, in document order.
            /// </summary>
            private readonly List<PayAndBenefit> _payAndBenefits = new List<PayAndBenefit>();

            [ProtoMember(2, DataFormat = DataFormat.Default, Name = @"payAndBenefits")]
            public List<PayAndBenefit> payAndBenefits
            {
                get { return _payAndBenefits; }
            }

            /// <summary>
            /// Parsed with ParseDecLong, so unlike Question.coolDownMillSeconds it can use the full
            /// long range. The Int64 zero default keeps an unset value off the wire.
            /// </summary>
            private long _exsitMillseconds;
            [ProtoMember(3, IsRequired = false, Name = @"exsitMillseconds", DataFormat = DataFormat.TwosComplement)]
            [DefaultValue((Int64)0)]
            public Int64 exsitMillseconds
            {
                get { return _exsitMillseconds; }
                set { _exsitMillseconds = value; }
            }

            /// <summary>
            /// Unknown-field storage.
            /// </summary>
            private IExtension extensionObject;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 升级领奖
        /// </summary>
        [ProtoContract(Name = @"UpgradeReward")]
        public class UpgradeReward : IExtensible
        {
            /// <summary>
            /// Hex Id attribute of the UpgradeReward node.
            /// </summary>
            private int _id;
            [DefaultValue(default(int))]
            [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
            public int id
            {
                get { return _id; }
                set { _id = value; }
            }

            /// <summary>
            /// Decimal Level attribute.
            /// </summary>
            private int _level;
            [DefaultValue(default(int))]
            [ProtoMember(2, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }

            /// <summary>
            /// Hex RewardId attribute.
            /// </summary>
            private int _rewardId;
            [DefaultValue(default(int))]
            [ProtoMember(3, IsRequired = false, Name = @"rewardId", DataFormat = DataFormat.TwosComplement)]
            public int rewardId
            {
                get { return _rewardId; }
                set { _rewardId = value; }
            }

            /// <summary>
            /// Hex IconId attribute.
            /// </summary>
            private int _iconId;
            [DefaultValue(default(int))]
            [ProtoMember(4, IsRequired = false, Name = @"iconId", DataFormat = DataFormat.TwosComplement)]
            public int iconId
            {
                get { return _iconId; }
                set { _iconId = value; }
            }

            /// <summary>
            /// Title attribute text.
            /// </summary>
            private string _title = "";
            [DefaultValue("")]
            [ProtoMember(5, IsRequired = false, Name = @"title", DataFormat = DataFormat.Default)]
            public string title
            {
                get { return _title; }
                set { _title = value; }
            }

            /// <summary>
            /// Desc attribute text.
            /// </summary>
            private string _desc = "";
            [DefaultValue("")]
            [ProtoMember(6, IsRequired = false, Name = @"desc", DataFormat = DataFormat.Default)]
            public string desc
            {
                get { return _desc; }
                set { _desc = value; }
            }

            /// <summary>
            /// Unknown-field storage.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// 世界Boss活动
        /// </summary>
        [ProtoContract(Name = @"WorldBossActivity")]
        public class WorldBossActivity : IExtensible
        {
            /// <summary>
            /// Hex ActivityId. The world boss schedule is the nested Activity recorded under this
            /// id.
            /// </summary>
            private int _activityId;
            [DefaultValue(0)]
            [ProtoMember(1, IsRequired = false, Name = @"activityId", DataFormat = DataFormat.TwosComplement)]
            public int activityId
            {
                get { return _activityId; }
                set { _activityId = value; }
            }

            /// <summary>
            /// Unknown-field storage.
            /// </summary>
            private IExtension extensionObject;
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        }

        /// <summary>
        /// Not serialized. It is built from _activities by ConstructLogicData, which keeps the
        /// first activity for each id and logs any later duplicate.
        /// </summary>
        private Dictionary<int, Activity> id_ActivityMap = new Dictionary<int, Activity>();
        /// <summary>
        /// A single map for the tiers of both costActivity and purchaseActivity. The two activities
        /// therefore share one id space, and the cost tiers are inserted first.
        /// </summary>
        private Dictionary<int, Accumulation> id_AccumulationMap = new Dictionary<int, Accumulation>();
        /// <summary>
        /// Entry point for XML loading. It reads each direct child of the ActivityConfig element
        /// and stores its result either in _activities or in one of the typed activity fields
        /// below.
        /// </summary>
        public override void LoadFromXml(SecurityElement element)
        {
            // Any other root tag is ignored without an error, leaving the configuration empty.
            if (element.Tag != "ActivityConfig")
            {
            }
            else
            {
                // Children is null when the element has no child elements, so it is checked before
                // iterating.
                if (element.Children != null)
                {
                    foreach (SecurityElement node in element.Children)
                    {
                        // Tags not listed below are skipped.
                        switch (node.Tag)
                        {
                            // A top-level Activity has no wrapper, so 0 is passed and the record
                            // takes its id from its own Id attribute.
                            case "Activity":
                                this.LoadActivityFromXml(node, 0);
                                break;
                            // Each typed activity kind is a single field, so a second node of the
                            // same tag replaces the first object. The replaced node's nested
                            // Activity records, however, are already in _activities and remain
                            // there.
                            case "FixedTimeActivity":
                                this._fixedTimeActivity = this.LoadFixedTimeActivityFromXml(node);
                                break;
                            case "ContinueActivity":
                                this._continueActivity = this.LoadContinueActivityFromXml(node);
                                break;
                            case "LotteryActivity":
                                this._lotteryActivity = this.LoadLotteryActivityFromXml(node);
                                break;
                            case "TreasureBowlActivity":
                                this._treasureBowlActivity = this.LoadTreasureBowlActivityFromXml(node);
                                break;
                            case "LevelRewardActivity":
                                this._levelRewardActivity = this.LoadLevelRewardActivityFromXml(node);
                                break;
                            case "ExchangeActivity":
                                this._exchangeActivity = this.LoadExchangeActivityFromXml(node);
                                break;
                            case "FirstGetActivity":
                                this._firstGetActivity = this.LoadFirstGetActivityFromXml(node);
                                break;
                            // Purchase and cost activities share one loader and one type. Only the
                            // target field tells them apart.
                            case "AccumulatePurchaseActivity":
                                this._purchaseActivity = this.LoadAccumulateActivityFromXml(node);
                                break;
                            // Filled before or after purchaseActivity depending on document order.
                            // ConstructLogicData always indexes the cost tiers first.
                            case "AccumulateCostActivity":
                                this._costActivity = this.LoadAccumulateActivityFromXml(node);
                                break;
                            case "AnswerQuestionActivity":
                                this._answerQuestionActivity = this.LoadAnswerQuestionActivityFromXml(node);
                                break;
                            case "WorldBossActivity":
                                this._bossActivity = this.LoadWorldBossActivityFromXml(node);
                                break;
                            case "CycleActivity":
                                this._cycleActivity = this.LoadCycleActivityFromXml(node);
                                break;
                            case "SixDoorsActivity":
                                this._sixDoorsActivity = this.LoadSixDoorsActivityFromXml(node);
                                break;
                            case "SinglePurchaseActivity":
                                this._singlePurchaseActivity = this.LoadSinglePurchaseActivityFromXml(node);
                                break;
                            case "MonthCardActivity":
                                this._monthCardActivity = this.LoadMonthCardActivityFromXml(node);
                                break;
                            case "JiangHuWelfareActivity":
                                this._jiangHuWelfareActivity = this.LoadJiangHuWelfareActivity(node);
                                break;
                            case "ActivityExchangeActivity":
                                this._activityExchangeActivity = this.LoadActivityExchangeActivityFromXml(node);
                                break;
                            case "RageActivity":
                                this._rageActivity = this.LoadRageActivityFromXml(node);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the welfare activity. Its nested Activity is recorded under the wrapper's
        /// ActivityId, and its goods, reset rule and requirements are read from child nodes.
        /// </summary>
        private JiangHuWelfareActivity LoadJiangHuWelfareActivity(SecurityElement element)
        {
            var activity = new JiangHuWelfareActivity();
            // Read before the children so that the nested Activity can reuse it.
            activity.activityId = StrParser.ParseHexInt(element.Attribute("ActivityId"));
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        // The ResetTime attribute is read twice: once into the new Activity record
                        // and once into this activity's refreshTime.
                        case "Activity":
                            this.LoadActivityFromXml(subNode, activity.activityId);
                            activity.refreshTime = StrParser.ParseDateTime(subNode.Attribute("ResetTime"));
                            break;
                        // Goods are appended in document order.
                        case "ClaimGood":
                            activity.claimGoods.Add(this.LoadClaimGoodFromXml(subNode));
                            break;
                        // The last ResetConfig child wins.
                        case "ResetConfig":
                            activity.resetConfig = this.LoadJiangHuWelfareResetConfigFromXml(subNode);
                            break;
                        // Every Requirement child adds one entry; nothing removes duplicates.
                        case "Requirement":
                            activity.requirements.Add(this.LoadRequirementFromXml(subNode));
                            break;
                    }
                }
            }
            return activity;
        }

        /// <summary>
        /// 从Xml结点中读取活动启动要求
        /// </summary>
        private Requirement LoadRequirementFromXml(SecurityElement element)
        {
            // Maps the Type name to an _ActivityRequirementType code, falling back to UnKnow. The
            // Value attribute is decimal, with 0 when it is absent.
            return new Requirement()
            {
                type = _ActivityRequirementType.Parse(element.Attribute("Type"), _ActivityRequirementType.UnKnow),
                value = StrParser.ParseDecInt(element.Attribute("Value"), 0)
            };
        }

        /// <summary>
        /// 从Xml结点中读取重置信息
        /// </summary>
        /// <param name="element">Xml结点</param>
        /// <returns>重置信息</returns>
        public ResetConfig LoadJiangHuWelfareResetConfigFromXml(SecurityElement element)
        {
            // Falls back to reset type 0 when ResetType does not parse. Unlike the other loaders
            // here, this one is public.
            return new ResetConfig()
            {
                resetType = TypeNameContainer<_TimeDurationType>.Parse(element.Attribute("ResetType"), 0),
                resetTime = StrParser.ParseDateTime(element.Attribute("ResetTime"))
            };
        }

        /// <summary>
        /// Reads one claimable good: decimal id, open and close times, display strings, description
        /// and Reward children.
        /// </summary>
        private ClaimGood LoadClaimGoodFromXml(SecurityElement element)
        {
            var claimGood = new ClaimGood();
            // Decimal, unlike the hex ids used by most nodes.
            claimGood.id = StrParser.ParseDecInt(element.Attribute("Id"));
            // The converted value goes to openTime, and the raw text of the same attribute also
            // goes to OpenTimeStr below.
            claimGood.openTime = StrParser.ParseDateTime(element.Attribute("OpenTime"));
            claimGood.closeTime = StrParser.ParseDateTime(element.Attribute("CloseTime"));
            // 用于客户端显示.
            claimGood.OpenTimeStr = StrParser.ParseStr(element.Attribute("OpenTime"), "");
            // Raw CloseTime text, with "" when it is absent.
            claimGood.CloseTimeStr = StrParser.ParseStr(element.Attribute("CloseTime"), "");
            // Description text, with "" when it is absent.
            claimGood.description = StrParser.ParseStr(element.Attribute("Description"), "");
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        // Only Reward children add anything; other child tags are ignored.
                        case "Reward":
                            claimGood.rewards.Add(Reward.LoadFromXml(subNode));
                            break;
                    }
                }
            }
            return claimGood;
        }

        /// <summary>
        /// Reads the month card activity. Its only child content is the nested Activity schedule.
        /// </summary>
        private MonthCardActivity LoadMonthCardActivityFromXml(SecurityElement element)
        {
            var activity = new MonthCardActivity();
            activity.activityId = StrParser.ParseHexInt(element.Attribute("ActivityId"));
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        case "Activity":
                            this.LoadActivityFromXml(subNode, activity.activityId);
                            break;
                    }
                }
            }
            return activity;
        }

        /// <summary>
        /// Reads the single-purchase activity. Purchase children become tiers, and an Activity
        /// child adds the schedule under the wrapper's id.
        /// </summary>
        private SinglePurchaseActivity LoadSinglePurchaseActivityFromXml(SecurityElement element)
        {
            var activity = new SinglePurchaseActivity();
            activity.activityId = StrParser.ParseHexInt(element.Attribute("ActivityId"));
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        case "Activity":
                            this.LoadActivityFromXml(subNode, activity.activityId);
                            break;
                        case "Purchase":
                            activity.purchases.Add(this.LoadPurchaseFromXml(subNode));
                            break;
                    }
                }
            }
            return activity;
        }

        /// <summary>
        /// Builds one Purchase tier from its attributes and Reward children.
        /// </summary>
        private Purchase LoadPurchaseFromXml(SecurityElement element)
        {
            var purchase = new Purchase();
            // A missing amount becomes int.MaxValue, not 0.
            purchase.moneyAmount = StrParser.ParseDecInt(element.Attribute("MoneyAmount"), int.MaxValue);
            // Decimal PickCount attribute.
            purchase.pickCount = StrParser.ParseDecInt(element.Attribute("PickCount"));
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        case "Reward":
                            purchase.rewards.Add(Reward.LoadFromXml(subNode));
                            break;
                    }
                }
            }
            return purchase;
        }

        /// <summary>
        /// Reads the six-doors activity: its id, a decimal DayId and an optional nested Activity.
        /// </summary>
        private SixDoorsActivity LoadSixDoorsActivityFromXml(SecurityElement element)
        {
            var activity = new SixDoorsActivity();
            activity.activityId = StrParser.ParseHexInt(element.Attribute("ActivityId"));
            // Parsed as decimal, matching how Day ids are read in LoadDayFromXml.
            activity.dayId = StrParser.ParseDecInt(element.Attribute("DayId"));
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        case "Activity":
                            this.LoadActivityFromXml(subNode, activity.activityId);
                            break;
                    }
                }
            }

            return activity;
        }

        /// <summary>
        /// Reads the rage activity. Rewards, quest ids and the nested Activity can be interleaved
        /// in any order among the children.
        /// </summary>
        private RageActivity LoadRageActivityFromXml(SecurityElement element)
        {
            var activity = new RageActivity();
            activity.activityId = StrParser.ParseHexInt(element.Attribute("ActivityId"));
            // Decimal MaxRageValue attribute.
            activity.maxRageValue = StrParser.ParseDecInt(element.Attribute("MaxRageValue"));
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        case "Activity":
                            this.LoadActivityFromXml(subNode, activity.activityId);
                            break;
                        case "Reward":
                            activity.rewards.Add(Reward.LoadFromXml(subNode));
                            break;
                        case "QuestId":
                            // Only the Id attribute of a QuestId node is used, and it is read as
                            // hex.
                            activity.questIds.Add(StrParser.ParseHexInt(subNode.Attribute("Id")));
                            break;
                    }
                }
            }

            return activity;
        }

        /// <summary>
        /// Reads the cycle activity. The reset config, reward sets and cost tiers each come from
        /// their own kind of child node.
        /// </summary>
        private CycleActivity LoadCycleActivityFromXml(SecurityElement element)
        {
            var activity = new CycleActivity();
            activity.activityId = StrParser.ParseHexInt(element.Attribute("ActivityId"));
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        // A later CycleResetConfig child replaces an earlier one.
                        case "CycleResetConfig":
                            activity.resetConfig = LoadResetConfigFromXml(subNode);
                            break;
                        // Appends to the activity's list rather than replacing it, so several
                        // CycleDoneRewardSet nodes add up.
                        case "CycleDoneRewardSet":
                            LoadCycleDoneRewardsFromXml(subNode, activity);
                            break;
                        // Several CostSet nodes also add up into one costs list.
                        case "CostSet":
                            LoadCostsFromXml(subNode, activity);
                            break;
                        case "Activity":
                            this.LoadActivityFromXml(subNode, activity.activityId);
                            break;
                    }
                }
            }
            return activity;
        }

        /// <summary>
        /// Appends one Cost per Cost child of a CostSet node to activity.costs. Other child tags
        /// are skipped.
        /// </summary>
        private void LoadCostsFromXml(SecurityElement element, CycleActivity activity)
        {
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        case "Cost":
                            // Parsing of a single Cost is handed to Cost.LoadFromXml.
                            Cost cost = Cost.LoadFromXml(subNode);
                            activity.costs.Add(cost);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the cycle reset settings from three decimal attributes on the CycleResetConfig
        /// node.
        /// </summary>
        private CycleResetConfig LoadResetConfigFromXml(SecurityElement element)
        {
            return new CycleResetConfig()
            {
                initialCycle = StrParser.ParseDecInt(element.Attribute("InitialCycle")),
                initialPos = StrParser.ParseDecInt(element.Attribute("InitialPos")),
                initialFreeTimes = StrParser.ParseDecInt(element.Attribute("InitialFreeTimes"))
            };
        }

        /// <summary>
        /// Appends one CycleRewardSet per RewardSet child to cycleDoneRewardSetIds. Other child
        /// tags are ignored.
        /// </summary>
        private void LoadCycleDoneRewardsFromXml(SecurityElement element, CycleActivity activity)
        {
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        case "RewardSet":
                            activity.cycleDoneRewardSetIds.Add(CycleRewardSet.LoadFromXml(subNode));
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the world boss activity. Only Activity children are used, each recorded under the
        /// wrapper's id.
        /// </summary>
        private WorldBossActivity LoadWorldBossActivityFromXml(SecurityElement element)
        {
            var activity = new WorldBossActivity();
            activity.activityId = StrParser.ParseHexInt(element.Attribute("ActivityId"));

            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        case "Activity":
                            this.LoadActivityFromXml(subNode, activity.activityId);
                            break;
                    }
                }
            }

            return activity;
        }

        /// <summary>
        /// Reads the question activity. Questions and the nested Activity may appear in any order.
        /// </summary>
        private AnswerQuestionActivity LoadAnswerQuestionActivityFromXml(SecurityElement element)
        {
            var activity = new AnswerQuestionActivity();
            activity.activityId = StrParser.ParseHexInt(element.Attribute("ActivityId"));
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        case "Question":
                            activity.questionConfigs.Add(LoadQuestionFromXml(subNode));
                            break;
                        case "Activity":
                            this.LoadActivityFromXml(subNode, activity.activityId);
                            break;
                    }
                }
            }
            return activity;
        }

        /// <summary>
        /// Builds one Question from its cooldown and random reward set attributes and optional
        /// AnswerReward and WrongReward children.
        /// </summary>
        private Question LoadQuestionFromXml(SecurityElement element)
        {
            var question = new Question();
            // ParseDecInt returns an int, which is widened to long, so cooldowns from XML are
            // limited to the int range.
            question.coolDownMillSeconds = StrParser.ParseDecInt(element.Attribute("CoolDownMillSeconds"));
            // Hex RandomRewardSetId attribute.
            question.randomRewardSetId = StrParser.ParseHexInt(element.Attribute("RandomRewardSetId"));
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        // A repeated AnswerReward child overwrites the earlier one; the same holds
                        // for WrongReward.
                        case "AnswerReward":
                            question.answerReward = Reward.LoadFromXml(subNode);
                            break;
                        case "WrongReward":
                            question.wrongReward = Reward.LoadFromXml(subNode);
                            break;
                    }
                }
            }
            return question;
        }

        /// <summary>
        /// Reads the level-reward activity. UpgradeReward entries are parsed inline instead of in a
        /// helper.
        /// </summary>
        private LevelRewardActivity LoadLevelRewardActivityFromXml(SecurityElement element)
        {
            var activity = new LevelRewardActivity();
            activity.activityId = StrParser.ParseHexInt(element.Attribute("ActivityId"));
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        case "Activity":
                            this.LoadActivityFromXml(subNode, activity.activityId);
                            break;
                        case "UpgradeReward":
                            // Ids, reward ids and icon ids are hex, while the level is decimal.
                            var upgradeReward = new UpgradeReward();
                            upgradeReward.id = StrParser.ParseHexInt(subNode.Attribute("Id"));
                            upgradeReward.level = StrParser.ParseDecInt(subNode.Attribute("Level"));
                            upgradeReward.rewardId = StrParser.ParseHexInt(subNode.Attribute("RewardId"));
                            upgradeReward.iconId = StrParser.ParseHexInt(subNode.Attribute("IconId"));
                            upgradeReward.title = StrParser.ParseStr(subNode.Attribute("Title"));
                            upgradeReward.desc = StrParser.ParseStr(subNode.Attribute("Desc"));
                            activity.upgradeRewards.Add(upgradeReward);
                            break;
                    }
                }
            }
            return activity;
        }

        /// <summary>
        /// Shared by the accumulate-purchase and accumulate-cost nodes. The caller decides which
        /// field receives the result.
        /// </summary>
        private AccumulateActivity LoadAccumulateActivityFromXml(SecurityElement element)
        {
            var activity = new AccumulateActivity();
            activity.activityId = StrParser.ParseHexInt(element.Attribute("ActivityId"));
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        // Both accumulate kinds add their schedule to _activities under their own
                        // ActivityId.
                        case "Activity":
                            this.LoadActivityFromXml(subNode, activity.activityId);
                            break;
                        // Tiers are appended in document order. Uniqueness of their ids is checked
                        // only later, in ConstructLogicData.
                        case "Accumulation":
                            activity.accumulations.Add(this.LoadAccumulationFromXml(subNode));
                            break;
                    }
                }
            }
            return activity;
        }

        /// <summary>
        /// Builds one tier from a hex Id, a decimal Money amount and Reward children.
        /// </summary>
        private Accumulation LoadAccumulationFromXml(SecurityElement element)
        {
            var accumulation = new Accumulation();
            accumulation.id = StrParser.ParseHexInt(element.Attribute("Id"));
            accumulation.money = StrParser.ParseDecInt(element.Attribute("Money"));
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    // Unlike the other child loops, this uses a plain tag test instead of a
                    // switch; anything other than Reward is skipped.
                    if (subNode.Tag == "Reward")
                        accumulation.rewards.Add(Reward.LoadFromXml(subNode));
                }
            }
            return accumulation;
        }

        /// <summary>
        /// Reads the first-get activity: its id and optional nested Activity.
        /// </summary>
        private FirstGetActivity LoadFirstGetActivityFromXml(SecurityElement element)
        {
            var activity = new FirstGetActivity();
            activity.activityId = StrParser.ParseHexInt(element.Attribute("ActivityId"));
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        case "Activity":
                            this.LoadActivityFromXml(subNode, activity.activityId);
                            break;
                    }
                }
            }
            return activity;
        }

        /// <summary>
        /// Reads the exchange activity: its id and optional nested Activity.
        /// </summary>
        private ExchangeActivity LoadExchangeActivityFromXml(SecurityElement element)
        {
            var activity = new ExchangeActivity();
            activity.activityId = StrParser.ParseHexInt(element.Attribute("ActivityId"));
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        case "Activity":
                            this.LoadActivityFromXml(subNode, activity.activityId);
                            break;
                    }
                }
            }
            return activity;
        }

        /// <summary>
        /// Reads the activity-exchange activity: its id and optional nested Activity.
        /// </summary>
        private ActivityExchangeActivity LoadActivityExchangeActivityFromXml(SecurityElement element)
        {
            var activity = new ActivityExchangeActivity();
            activity.activityId = StrParser.ParseHexInt(element.Attribute("ActivityId"));
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        case "Activity":
                            this.LoadActivityFromXml(subNode, activity.activityId);
                            break;
                    }
                }
            }
            return activity;
        }

        /// <summary>
        /// Reads the treasure-bowl activity. Benefit tiers are built inline from PayAndBenefit
        /// children.
        /// </summary>
        private TreasureBowlActivity LoadTreasureBowlActivityFromXml(SecurityElement element)
        {
            var activity = new TreasureBowlActivity();
            activity.activityId = StrParser.ParseHexInt(element.Attribute("ActivityId"));
            // A long parse, so durations beyond the int range are accepted.
            activity.exsitMillseconds = StrParser.ParseDecLong(element.Attribute("ExsitMillseconds"));
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        // Pay, MinBenefit and MaxBenefit are all decimal.
                        case "PayAndBenefit":
                            PayAndBenefit payAndBenefit = new PayAndBenefit();
                            payAndBenefit.pay = StrParser.ParseDecInt(subNode.Attribute("Pay"));
                            payAndBenefit.minBenefit = StrParser.ParseDecInt(subNode.Attribute("MinBenefit"));
                            payAndBenefit.maxBenefit = StrParser.ParseDecInt(subNode.Attribute("MaxBenefit"));
                            activity.payAndBenefits.Add(payAndBenefit);
                            break;
                        case "Activity":
                            this.LoadActivityFromXml(subNode, activity.activityId);
                            break;
                    }
                }
            }
            return activity;
        }

        /// <summary>
        /// Reads the fixed-time activity: its rewards and optional nested Activity.
        /// </summary>
        private FixedTimeActivity LoadFixedTimeActivityFromXml(SecurityElement element)
        {
            var activity = new FixedTimeActivity();
            activity.activityId = StrParser.ParseHexInt(element.Attribute("ActivityId"));
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        // Rewards append in document order.
                        case "Reward":
                            activity.reward.Add(Reward.LoadFromXml(subNode));
                            break;
                        case "Activity":
                            this.LoadActivityFromXml(subNode, activity.activityId);
                            break;
                    }
                }
            }
            return activity;
        }

        /// <summary>
        /// Reads the continuous-login activity. All of its values are attributes on the node
        /// itself; only the Activity child is read from the children.
        /// </summary>
        private ContinueActivity LoadContinueActivityFromXml(SecurityElement element)
        {
            var activity = new ContinueActivity();
            activity.activityId = StrParser.ParseHexInt(element.Attribute("ActivityId"));
            // Counts are decimal while the matching reward set ids are hex.
            activity.firstCount = StrParser.ParseDecInt(element.Attribute("FirstCount"));
            activity.firstRewardSetId = StrParser.ParseHexInt(element.Attribute("FirstRewardSetId"));
            activity.secondCount = StrParser.ParseDecInt(element.Attribute("SecondCount"));
            activity.secondRewardSetId = StrParser.ParseHexInt(element.Attribute("SecondRewardSetId"));
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        case "Activity":
                            this.LoadActivityFromXml(subNode, activity.activityId);
                            break;
                    }
                }
            }
            return activity;
        }

        /// <summary>
        /// Reads the lottery activity: types, accumulate tiers and the nested Activity.
        /// </summary>
        private LotteryActivity LoadLotteryActivityFromXml(SecurityElement element)
        {
            var activity = new LotteryActivity();
            activity.activityId = StrParser.ParseHexInt(element.Attribute("ActivityId"));
            // Decimal MaxLotteryQuota attribute.
            activity.maxLotteryQuota = StrParser.ParseDecInt(element.Attribute("MaxLotteryQuota"));
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        // One LotteryType per LotteryType child, in document order.
                        case "LotteryType":
                            activity.lotteryTypes.Add(LoadLotteryTypeFromXml(subNode));
                            break;
                        case "Activity":
                            this.LoadActivityFromXml(subNode, activity.activityId);
                            break;
                        // One LotteryAccumulate per LotteryAccumulate child, in document order.
                        case "LotteryAccumulate":
                            activity.lotteryAccumulates.Add(LoadLotteryAccumulateFromXml(subNode));
                            break;
                    }
                }
            }
            return activity;
        }

        /// <summary>
        /// Builds one lottery accumulate tier from a hex Id, a decimal quota and Reward children.
        /// </summary>
        private LotteryAccumulate LoadLotteryAccumulateFromXml(SecurityElement element)
        {
            var lotteryAccumulate = new LotteryAccumulate();
            lotteryAccumulate.id = StrParser.ParseHexInt(element.Attribute("Id"));
            lotteryAccumulate.lotteryQuotaRequired = StrParser.ParseDecInt(element.Attribute("LotteryQuotaRequired"));
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        case "Reward":
                            lotteryAccumulate.rewards.Add(Reward.LoadFromXml(subNode));
                            break;
                    }
                }
            }
            return lotteryAccumulate;
        }

        /// <summary>
        /// Builds one lottery type from its description, decimal index, hex reward set id, costs
        /// and optional quota reward.
        /// </summary>
        private LotteryType LoadLotteryTypeFromXml(SecurityElement element)
        {
            var lotteryType = new LotteryType();
            lotteryType.desc = StrParser.ParseStr(element.Attribute("Desc"));
            lotteryType.index = StrParser.ParseDecInt(element.Attribute("Index"));
            lotteryType.rewardSetId = StrParser.ParseHexInt(element.Attribute("RewardSetId"));
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    switch (subNode.Tag)
                    {
                        case "Cost":
                            lotteryType.costs.Add(Cost.LoadFromXml(subNode));
                            break;
                        // If there are several QuotaReward children, the last one replaces the
                        // others.
                        case "QuotaReward":
                            lotteryType.quotaReward = Reward.LoadFromXml(subNode);
                            break;
                    }
                }
            }
            return lotteryType;
        }

        /// <summary>
        /// Builds the shared Activity record from a node's attributes and Day children, then
        /// appends it to _activities. Duplicate ids are allowed at this stage and are reported only
        /// in ConstructLogicData.
        /// </summary>
        private void LoadActivityFromXml(SecurityElement element, int activityId)
        {
            Activity activity = new Activity();
            // A non-zero activityId overrides the node's own Id. For example, a wrapper ActivityId
            // of 0x1A gives id 26 even if the Activity node has a different Id. When the wrapper
            // id parses to 0, the node's own hex Id is used instead.
            activity.id = activityId == 0 ? StrParser.ParseHexInt(element.Attribute("Id")) : activityId;
            activity.openTime = StrParser.ParseDateTime(element.Attribute("OpenTime"));
            activity.closeTime = StrParser.ParseDateTime(element.Attribute("CloseTime"));
            activity.isValid = StrParser.ParseBool(element.Attribute("IsValid"));
            activity.timeDurationType = TypeNameContainer<_TimeDurationType>.Parse(element.Attribute("TimeDurationType"), 0);
            activity.resetType = TypeNameContainer<_TimeDurationType>.Parse(element.Attribute("ResetType"), 0);
            activity.resetTime = StrParser.ParseDateTime(element.Attribute("ResetTime"));
            // -1 marks a missing ResetDayIndex, so that 0 can stay a valid index.
            activity.resetDayIndex = StrParser.ParseDecInt(element.Attribute("ResetDayIndex"), -1);
            activity.relativeOpenTime = StrParser.ParseStr(element.Attribute("RelativeOpenTime"));
            activity.relativeCloseTime = StrParser.ParseStr(element.Attribute("RelativeCloseTime"));
            // The raw attribute text is kept as well as the converted times in openTime and
            // closeTime.
            activity.OpenTimeStr = StrParser.ParseStr(element.Attribute("OpenTime"));
            activity.CloseTimeStr = StrParser.ParseStr(element.Attribute("CloseTime"));
            // -1 marks a missing UIIndex.
            activity.uiIndex = StrParser.ParseDecInt(element.Attribute("UIIndex"), -1);
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    // Only Day children add anything; other tags are skipped without aborting the
                    // Activity.
                    if (subNode.Tag != "Day")
                    {
                        continue;
                    }
                    // LoadDayFromXml can return null, and that null is still added to days.
                    activity.days.Add(LoadDayFromXml(subNode));
                }
            }

            // Appended to the list that is serialized as activities. GetActivityById sees it only
            // after ConstructLogicData has run.
            this._activities.Add(activity);
        }

        /// <summary>
        /// Builds a Day from its decimal Id and its TimeCell children. Returns null for a wrong
        /// tag, or if any child is not a TimeCell.
        /// </summary>
        private Day LoadDayFromXml(SecurityElement element)
        {
            // The caller already filters on the Day tag; this guard covers any other caller.
            if (element.Tag != "Day")
            {
                return null;
            }

            var day = new Day();
            // Decimal Id; it becomes the key in the owning activity's id_DayMap.
            day.id = StrParser.ParseDecInt(element.Attribute("Id"));
            if (element.Children != null)
            {
                foreach (SecurityElement subNode in element.Children)
                {
                    // A single non-TimeCell child rejects the whole Day, including cells already
                    // parsed, which are discarded with the partial object.
                    if (subNode.Tag != "TimeCell")
                    {
                        return null;
                    }
                    TimeCell timeCell = new TimeCell();
                    // Both bounds go through StrParser.ParseDateTime; their order is not checked.
                    timeCell.startTime = StrParser.ParseDateTime(subNode.Attribute("StartTime"));
                    timeCell.endTime = StrParser.ParseDateTime(subNode.Attribute("EndTime"));
                    day.timeCells.Add(timeCell);
                }
            }
            return day;
        }


        /// <summary>
        /// Runs after loading. It builds the lookup maps that GetActivityById, GetDayById and
        /// id_AccumulationMap depend on.
        /// </summary>
        public override void ConstructLogicData(ConfigDatabase cfgDB, int fileFormat)
        {
            // The base class's construction step runs before any of the maps here are built.
            base.ConstructLogicData(cfgDB, fileFormat);
            foreach (Activity activity in this._activities)
            {
                // Null activities are skipped, so they never reach id_ActivityMap.
                if (activity == null)
                {
                    continue;
                }
                foreach (Day day in activity.days)
                {
                    // Null days come from Day nodes that LoadDayFromXml rejected, and they are not
                    // indexed.
                    if (day == null)
                    {
                        continue;
                    }

                    // The first day with an id is kept; later ones with the same id are ignored
                    // without a log entry.
                    if (!activity.id_DayMap.ContainsKey(day.id))
                        activity.id_DayMap.Add(day.id, day);
                }

                // A repeated activity id is logged and the first activity is kept. The id is
                // printed in hex to match how ids are parsed; for example, 26 appears as 0x1A.
                if (id_ActivityMap.ContainsKey(activity.id))
                {
                    Logger.Instance.Error(GetType().Name + " ContainsKey 0x" + activity.id.ToString("X"));
                }
                else
                {
                    id_ActivityMap.Add(activity.id, activity);
                }
            }

            // Cost tiers are indexed first, so on an id clash with a purchase tier the cost entry
            // is the one kept. A missing costActivity is iterated as an empty list.
            foreach (Accumulation acc in _costActivity == null ? new List<Accumulation>() : _costActivity.accumulations)
            {
                if (acc == null) continue;
                // A clash between two cost tiers is logged the same way, and the earlier tier
                // stays.
                if (id_AccumulationMap.ContainsKey(acc.id))
                {
                    Logger.Instance.Error(GetType().Name + " ContainsKey 0x" + acc.id.ToString("X"));
                }
                else
                {
                    id_AccumulationMap.Add(acc.id, acc);
                }
            }

            // Purchase tiers go into the same map afterwards. Any id already used by a cost tier,
            // or by an earlier purchase tier, is logged and skipped.
            foreach (Accumulation acc in _purchaseActivity == null ? new List<Accumulation>() : _purchaseActivity.accumulations)
            {
                if (acc == null) continue;
                if (id_AccumulationMap.ContainsKey(acc.id))
                {
                    Logger.Instance.Error(GetType().Name + " ContainsKey 0x" + acc.id.ToString("X"));
                }
                else
                {
                    id_AccumulationMap.Add(acc.id, acc);
                }
            }
        }

        /// <summary>
        /// Registers the requirement type names and discards the success flag from
        /// _ActivityRequirementType.Initialize.
        /// </summary>
        public static void Initizlize()
        {
            _ActivityRequirementType.Initialize();
        }

        /// <summary>
        /// Looks up id_ActivityMap. It returns null for an unknown id, and for any id when
        /// ConstructLogicData has not yet run.
        /// </summary>
        public Activity GetActivityById(int id)
        {
            Activity ret;
            if (!id_ActivityMap.TryGetValue(id, out ret))
            {
                return null;
            }
            return ret;
        }

        /// <summary>
        /// Each typed activity field below is optional, with a wire tag from 1 to 19; the
        /// activities list takes tag 11. A null field is simply not written.
        /// </summary>
        private FixedTimeActivity _fixedTimeActivity = null;
        [ProtoMember(1, IsRequired = false, Name = @"fixedTimeActivity", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public FixedTimeActivity fixedTimeActivity
        {
            get { return _fixedTimeActivity; }
            set { _fixedTimeActivity = value; }
        }

        /// <summary>
        /// Set from a ContinueActivity node, under wire tag 2.
        /// </summary>
        private ContinueActivity _continueActivity = null;
        [ProtoMember(2, IsRequired = false, Name = @"continueActivity", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ContinueActivity continueActivity
        {
            get { return _continueActivity; }
            set { _continueActivity = value; }
        }

        /// <summary>
        /// Set from a LotteryActivity node, under wire tag 3.
        /// </summary>
        private LotteryActivity _lotteryActivity = null;
        [ProtoMember(3, IsRequired = false, Name = @"lotteryActivity", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public LotteryActivity lotteryActivity
        {
            get { return _lotteryActivity; }
            set { _lotteryActivity = value; }
        }

        /// <summary>
        /// Set from a TreasureBowlActivity node, under wire tag 4.
        /// </summary>
        private TreasureBowlActivity _treasureBowlActivity = null;
        [ProtoMember(4, IsRequired = false, Name = @"treasureBowlActivity", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TreasureBowlActivity treasureBowlActivity
        {
            get { return _treasureBowlActivity; }
            set { _treasureBowlActivity = value; }
        }

        /// <summary>
        /// Set from a LevelRewardActivity node, under wire tag 5.
        /// </summary>
        private LevelRewardActivity _levelRewardActivity = null;
        [ProtoMember(5, IsRequired = false, Name = @"levelRewardActivity", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public LevelRewardActivity levelRewardActivity
        {
            get { return _levelRewardActivity; }
            set { _levelRewardActivity = value; }
        }

        /// <summary>
        /// Set from an ExchangeActivity node, under wire tag 6.
        /// </summary>
        private ExchangeActivity _exchangeActivity = null;
        [ProtoMember(6, IsRequired = false, Name = @"exchangeActivity", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ExchangeActivity exchangeActivity
        {
            get { return _exchangeActivity; }
            set { _exchangeActivity = value; }
        }

        /// <summary>
        /// Set from a FirstGetActivity node, under wire tag 7.
        /// </summary>
        private FirstGetActivity _firstGetActivity = null;
        [ProtoMember(7, IsRequired = false, Name = @"firstGetActivity", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public FirstGetActivity firstGetActivity
        {
            get { return _firstGetActivity; }
            set { _firstGetActivity = value; }
        }

        /// <summary>
        /// Filled from the AccumulatePurchaseActivity tag. Its tiers are indexed into
        /// id_AccumulationMap after the cost tiers.
        /// </summary>
        private AccumulateActivity _purchaseActivity = null;
        [ProtoMember(8, IsRequired = false, Name = @"purchaseActivity", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public AccumulateActivity purchaseActivity
        {
            get { return _purchaseActivity; }
            set { _purchaseActivity = value; }
        }

        /// <summary>
        /// Filled from the AccumulateCostActivity tag, using the same type as purchaseActivity. Its
        /// tiers are indexed first.
        /// </summary>
        private AccumulateActivity _costActivity = null;
        [ProtoMember(9, IsRequired = false, Name = @"costActivity", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public AccumulateActivity costActivity
        {
            get { return _costActivity; }
            set { _costActivity = value; }
        }

        /// <summary>
        /// Set from an AnswerQuestionActivity node, under wire tag 10.
        /// </summary>
        private AnswerQuestionActivity _answerQuestionActivity = null;
        [ProtoMember(10, IsRequired = false, Name = @"answerQuestionActivity", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public AnswerQuestionActivity answerQuestionActivity
        {
            get { return _answerQuestionActivity; }
            set { _answerQuestionActivity = value; }
        }


        /// <summary>
        /// Every Activity record, whether top-level or nested in a typed activity, in load order.
        /// Deserialization adds to this same readonly instance, and ConstructLogicData builds
        /// id_ActivityMap from it.
        /// </summary>
        private readonly List<Activity> _activities = new List<Activity>();
        [ProtoMember(11, DataFormat = DataFormat.Default, Name = @"activities")]
        public List<Activity> activities
        {
            get { return _activities; }
        }

        /// <summary>
        /// Set from a WorldBossActivity node, under wire tag 12.
        /// </summary>
        private WorldBossActivity _bossActivity = null;
        [ProtoMember(12, IsRequired = false, Name = @"bossActivity", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public WorldBossActivity bossActivity
        {
            get { return _bossActivity; }
            set { _bossActivity = value; }
        }

        /// <summary>
        /// Set from a CycleActivity node. Its costs feed GetCostByNotFreeTime.
        /// </summary>
        private CycleActivity _cycleActivity = null;
        [ProtoMember(13, IsRequired = false, Name = @"cycleActivity", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public CycleActivity cycleActivity
        {
            get { return _cycleActivity; }
            set { _cycleActivity = value; }
        }

        /// <summary>
        /// Set from a SixDoorsActivity node, under wire tag 14.
        /// </summary>
        private SixDoorsActivity _sixDoorsActivity = null;
        [ProtoMember(14, IsRequired = false, Name = @"sixDoorsActivity", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SixDoorsActivity sixDoorsActivity
        {
            get { return _sixDoorsActivity; }
            set { _sixDoorsActivity = value; }
        }

        /// <summary>
        /// Set from a SinglePurchaseActivity node, under wire tag 15.
        /// </summary>
        private SinglePurchaseActivity _singlePurchaseActivity = null;
        [ProtoMember(15, IsRequired = false, Name = @"singlePurchaseActivity", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SinglePurchaseActivity singlePurchaseActivity
        {
            get { return _singlePurchaseActivity; }
            set { _singlePurchaseActivity = value; }
        }

        /// <summary>
        /// Set from a MonthCardActivity node, under wire tag 16.
        /// </summary>
        private MonthCardActivity _monthCardActivity = null;
        [ProtoMember(16, IsRequired = false, Name = @"monthCardActivity", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public MonthCardActivity monthCardActivity
        {
            get { return _monthCardActivity; }
            set { _monthCardActivity = value; }
        }

        /// <summary>
        /// Set from a JiangHuWelfareActivity node, under wire tag 17.
        /// </summary>
        private JiangHuWelfareActivity _jiangHuWelfareActivity = null;
        [ProtoMember(17, IsRequired = false, Name = @"jiangHuWelfareActivity", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public JiangHuWelfareActivity jiangHuWelfareActivity
        {
            get { return _jiangHuWelfareActivity; }
            set { _jiangHuWelfareActivity = value; }
        }

        /// <summary>
        /// Set from an ActivityExchangeActivity node, under wire tag 18.
        /// </summary>
        private ActivityExchangeActivity _activityExchangeActivity = null;
        [ProtoMember(18, IsRequired = false, Name = @"activityExchangeActivity", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ActivityExchangeActivity activityExchangeActivity
        {
            get { return _activityExchangeActivity; }
            set { _activityExchangeActivity = value; }
        }

        /// <summary>
        /// Set from a RageActivity node, under the highest wire tag in this contract, 19.
        /// </summary>
        private RageActivity _rageActivity = null;
        [ProtoMember(19, IsRequired = false, Name = @"rageActivity", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public RageActivity rageActivity
        {
            get { return _rageActivity; }
            set { _rageActivity = value; }
        }

        /// <summary>
        /// Unknown-field storage for the whole ActivityConfig message, created on demand through
        /// GetExtensionObject.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}

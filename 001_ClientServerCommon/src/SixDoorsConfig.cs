/*
 * Holds a door-and-ranking configuration that can be filled in two ways: by protobuf-net
 * deserialization, driven by the ProtoMember field numbers on each property, or by LoadFromXml
 * walking a SecurityElement tree. LoadFromXml reads two root attributes, then dispatches child
 * elements by tag, handing Door, RankReward and RuleDesc elements to private helpers that build
 * nested objects and append them to the config's lists. Every collection is a readonly list
 * exposed through a getter-only property, so both paths add into the same list instances instead
 * of replacing them. Loading XML twice into one instance therefore appends doors and rule
 * descriptions again, while scalar values and the rank reward set are overwritten.
 */
using System;
using System.Collections.Generic;
using ClientServerCommon;
using System.Security;

namespace ClientServerCommon
{
    /// <summary>
    /// Pairs a float possibility with an int count as a standalone protobuf message; no XML loader
    /// for it appears here.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RewardTypeCount")]
    public class RewardTypeCount : global::ProtoBuf.IExtensible
    {
        private float _possibility = 0;
        private int _count = 0;
        /// <summary>
        /// FixedSize makes the float travel as four raw bytes; with DefaultValue set, protobuf-net
        /// omits the field when it equals 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"possibility", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float possibility
        {
            get { return _possibility; }
            set { _possibility = value; }
        }
        /// <summary>
        /// TwosComplement encodes the int as a plain varint, so negative counts cost ten bytes on
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// Holds unknown fields met during deserialization so they survive a round trip; stays null
        /// until protobuf-net asks for it with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Overrides Configuration.LoadFromXml, so instances can come from XML as well as from protobuf
    /// data.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"SixDoorsConfig")]
    public class SixDoorsConfig : Configuration, ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly so the list instance never changes; protobuf-net fills getter-only list members
        /// by adding to this existing list.
        /// </summary>
        private readonly System.Collections.Generic.List<SixDoorsConfig.Door> _doors = new System.Collections.Generic.List<SixDoorsConfig.Door>();
        private long _intervalTimeSeconds = 0L;
        /// <summary>
        /// Remains null unless a RankRewardSet XML element is loaded or field 3 is present in
        /// protobuf input, so callers must check before use.
        /// </summary>
        private SixDoorsConfig.RankRewardSet _rankRewardSet = null;
        private readonly System.Collections.Generic.List<SixDoorsConfig.RuleDesc> _ruleDescs = new System.Collections.Generic.List<SixDoorsConfig.RuleDesc>();
        private long _beforeTimeSeconds = 0L;
        private long _afterTimeSeconds = 0L;
        private int _minValidLevel = 0;
        private int _maxRankCount = 0;
        private int _minContribution = 0;

        /// <summary>
        /// Created empty; no code in this class reads or writes it.
        /// </summary>
        private Dictionary<int, float> contributeConvertRateMap = new Dictionary<int, float>();

        /// <summary>
        /// Linear scan in list order; with duplicate ids the first door added wins, and an id not
        /// present yields null rather than an exception.
        /// </summary>
        public SixDoorsConfig.Door GetDoorById(int doorId)
        {
            foreach (var door in _doors)
            {
                if (door.doorId == doorId) return door;
            }
            return null;
        }
        
        /// <summary>
        /// No setter: deserialization and the XML loader both append to _doors through this getter.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"doors")]
        public System.Collections.Generic.List<SixDoorsConfig.Door> doors
        {
            get { return _doors; }
        }
  
        /// <summary>
        /// Filled from the IntervalTimeSeconds child element in XML; 0 when that element is absent
        /// or fails to parse.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"intervalTimeSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long intervalTimeSeconds
        {
            get { return _intervalTimeSeconds; }
            set { _intervalTimeSeconds = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rankRewardSet", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SixDoorsConfig.RankRewardSet rankRewardSet
        {
            get { return _rankRewardSet; }
            set { _rankRewardSet = value; }
        }
        
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"ruleDescs")]
        public System.Collections.Generic.List<SixDoorsConfig.RuleDesc> ruleDescs
        {
            get { return _ruleDescs; }
        }
  
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"beforeTimeSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long beforeTimeSeconds
        {
            get { return _beforeTimeSeconds; }
            set { _beforeTimeSeconds = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"afterTimeSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long afterTimeSeconds
        {
            get { return _afterTimeSeconds; }
            set { _afterTimeSeconds = value; }
        }
        
        /// <summary>
        /// Field 8 is only set by protobuf deserialization or the setter; LoadFromXml never touches
        /// it, so XML-loaded configs keep 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"minValidLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int minValidLevel
        {
            get { return _minValidLevel; }
            set { _minValidLevel = value; }
        }
        /// <summary>
        /// Read from the MaxRankCount root attribute by LoadFromXml, defaulting to 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"maxRankCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxRankCount
        {
            get { return _maxRankCount; }
            set { _maxRankCount = value; }
        }
        
        /// <summary>
        /// Read from the MinContribution root attribute by LoadFromXml, defaulting to 0.
        /// </summary>
        [ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"minContribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int minContribution
        {
            get { return _minContribution; }
            set { _minContribution = value; }
        }
        /// <summary>
        /// One door entry: an id, its list of rewards, and a reward-line value.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"Door")]
        public class Door : global::ProtoBuf.IExtensible
        {
            private int _doorId = 0;
            private readonly System.Collections.Generic.List<Reward> _reward = new System.Collections.Generic.List<Reward>();
            /// <summary>
            /// Public so the XML loader in the outer class can set it directly, since the property
            /// exposes only a getter. It carries no ProtoMember attribute, so protobuf
            /// serialization neither writes nor restores it; after a protobuf round trip it reads
            /// 0.
            /// </summary>
            public int _everyTimeRewardLine = 0;
            public int EveryTimeRewardLine { get { return _everyTimeRewardLine; } }
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"doorId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int doorId
            {
                get { return _doorId; }
                set { _doorId = value; }
            }
            
            /// <summary>
            /// Appended to by LoadDoorFromXml, one Reward per Reward child element.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"reward")]
            public System.Collections.Generic.List<Reward> reward
            {
                get { return _reward; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        
        /// <summary>
        /// Associates a rank span, given by fromRank and toRank, with a list of rewards.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"RankReward")]
        public class RankReward : global::ProtoBuf.IExtensible
        {
            private int _fromRank = 0;
            private int _toRank = 0;
            private readonly System.Collections.Generic.List<Reward> _reward = new System.Collections.Generic.List<Reward>();
            
            /// <summary>
            /// Parsed from the FromRank attribute; 0 when missing.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fromRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int fromRank
            {
                get { return _fromRank; }
                set { _fromRank = value; }
            }
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"toRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int toRank
            {
                get { return _toRank; }
                set { _toRank = value; }
            }
            
            /// <summary>
            /// Getter-only like the other lists; filled by LoadRankRewardFromXml or by protobuf-net
            /// adding items.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"reward")]
            public System.Collections.Generic.List<Reward> reward
            {
                get { return _reward; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        /// <summary>
        /// A rank span paired with a float factor, serialized like the other nested messages; this
        /// class's own loaders never create one.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"RankRewardMoney")]
        public class RankRewardMoney : global::ProtoBuf.IExtensible
        {
            private int _fromRank = 0;
            private int _toRank = 0;
            private float _backMoneyFactor = 0;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fromRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int fromRank
            {
                get { return _fromRank; }
                set { _fromRank = value; }
            }
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"toRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int toRank
            {
                get { return _toRank; }
                set { _toRank = value; }
            }
            /// <summary>
            /// FixedSize float, four bytes on the wire, omitted when 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"backMoneyFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            [global::System.ComponentModel.DefaultValue(default(float))]
            public float backMoneyFactor
            {
                get { return _backMoneyFactor; }
                set { _backMoneyFactor = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        
        /// <summary>
        /// Groups a description string with the ordered list of rank rewards.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"RankRewardSet")]
        public class RankRewardSet : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Starts as "" rather than null; with DefaultValue("") an empty description is not
            /// written during serialization.
            /// </summary>
            private string _rankRewardDesc = "";
            private readonly System.Collections.Generic.List<SixDoorsConfig.RankReward> _rankRewards = new System.Collections.Generic.List<SixDoorsConfig.RankReward>();
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rankRewardDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string rankRewardDesc
            {
                get { return _rankRewardDesc; }
                set { _rankRewardDesc = value; }
            }
            
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default, Name=@"rankRewards")]
            public System.Collections.Generic.List<SixDoorsConfig.RankReward> rankRewards
            {
                get { return _rankRewards; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
            }
        /// <summary>
        /// A title and description pair, read from the Title and Desc attributes of a RuleDesc
        /// element.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"RuleDesc")]
        public class RuleDesc : global::ProtoBuf.IExtensible
        {
            private string _desc = "";
            private string _title = "";
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string desc
            {
                get { return _desc; }
                set { _desc = value; }
            }
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string title
            {
                get { return _title; }
                set { _title = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Extension storage for the outer message, separate from each nested class's own
        /// extensionObject.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Returns without changing anything when the root tag is not exactly "SixDoorsConfig".
        /// Root attributes are parsed before the children check, so they apply even to an element
        /// with no children.
        /// </summary>
        public override void LoadFromXml(SecurityElement element)
        {
            if (element.Tag != "SixDoorsConfig") return;
            _maxRankCount = StrParser.ParseDecInt(element.Attribute("MaxRankCount"), 0);
            _minContribution = StrParser.ParseDecInt(element.Attribute("MinContribution"), 0);
            // A childless root still leaves MaxRankCount and MinContribution set from the lines
            // above.
            if (element.Children == null) return;
            foreach (SecurityElement child in element.Children)
            {
                // Children are matched with independent if statements rather than else-if; since
                // the tags differ, each child matches at most one branch. A repeated time element
                // overwrites the earlier value, so the last one wins.
                if (child.Tag == "IntervalTimeSeconds") _intervalTimeSeconds = StrParser.ParseDecLong(child.Text, 0L);
                if (child.Tag == "BeforeTimeSeconds") _beforeTimeSeconds = StrParser.ParseDecLong(child.Text, 0L);
                if (child.Tag == "AfterTimeSeconds") _afterTimeSeconds = StrParser.ParseDecLong(child.Text, 0L);
                if (child.Tag == "Doors")
                {
                    // Continue skips to the next child; it is harmless here because no later
                    // branch matches the "Doors" tag.
                    if (child.Children == null) continue;
                    foreach (SecurityElement grandChild in child.Children)
                    {
                        // Elements with other tags inside Doors are ignored without error.
                        if (grandChild.Tag == "Door")
                        {
                            Door d = LoadDoorFromXml(grandChild);
                            _doors.Add(d);
                        }
                    }
                }
                // Each RankRewardSet element builds a fresh set and replaces _rankRewardSet, so
                // with several such elements only the last survives.
                if (child.Tag == "RankRewardSet")
                {
                    RankRewardSet rankRewardSet = new RankRewardSet();
                    rankRewardSet.rankRewardDesc = StrParser.ParseStr(child.Attribute("Desc"), "", true);
                    if (child.Children != null)
                    {
                        foreach (SecurityElement grandChild in child.Children)
                        {
                            // Only RankReward children are collected; the default branch's
                            // continue moves on to the next grandchild, skipping unknown tags.
                            switch (grandChild.Tag)
                            {
                                case "RankReward":
                                    {
                                        RankReward rankReward = LoadRankRewardFromXml(grandChild);
                                        rankRewardSet.rankRewards.Add(rankReward);
                                    }
                                    break;
                                default:
                                    continue;
                            }
                        }
                    }
                    // Assigned even when the element had no RankReward children, producing a set
                    // that carries only its description.
                    _rankRewardSet = rankRewardSet;
                }
                // Rule descriptions are appended in document order, which is also the order they
                // keep in ruleDescs.
                if (child.Tag == "Rules")
                {
                    if (child.Children == null) continue;
                    foreach (SecurityElement grandChild in child.Children)
                    {
                        if (grandChild.Tag != "RuleDesc") continue;
                        RuleDesc d = LoadRuleDescFromXml(grandChild);
                        _ruleDescs.Add(d);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one Door from a Door element; missing attributes fall back to 0 and non-Reward
        /// children are skipped.
        /// </summary>
        private Door LoadDoorFromXml(SecurityElement element)
        {
            Door door = new Door();
            // Uses ParseHexInt, unlike every other integer in this loader, which uses ParseDecInt;
            // DoorId text must be written in the form that parser expects, and GetDoorById
            // compares against the parsed result.
            door.doorId = StrParser.ParseHexInt(element.Attribute("DoorId"), 0);
            // Writes the public backing field directly, because EveryTimeRewardLine has no setter.
            door._everyTimeRewardLine = StrParser.ParseDecInt(element.Attribute("EveryTimeRewardLine"), 0);
            if (element.Children != null)
            {
                foreach (SecurityElement child in element.Children)
                {
                    if (child.Tag != "Reward") continue;
                    // Delegates each Reward child to the static Reward.LoadFromXml and appends its
                    // result in document order.
                    Reward reward = Reward.LoadFromXml(child);
                    door.reward.Add(reward);
                }
            }
            return door;
        }

        /// <summary>
        /// Same shape as LoadDoorFromXml: two integer attributes defaulting to 0, then one Reward
        /// per Reward child, in order.
        /// </summary>
        private RankReward LoadRankRewardFromXml(SecurityElement element)
        {
            RankReward rankReward = new RankReward();
            rankReward.fromRank = StrParser.ParseDecInt(element.Attribute("FromRank"), 0);
            rankReward.toRank = StrParser.ParseDecInt(element.Attribute("ToRank"), 0);
            if (element.Children != null)
            {
                foreach (SecurityElement child in element.Children)
                {
                    if (child.Tag != "Reward") continue;
                    Reward reward = Reward.LoadFromXml(child);
                    rankReward.reward.Add(reward);
                }
            }
            return rankReward;
        }

        /// <summary>
        /// Missing Desc or Title attributes fall back to "", matching the fields' initial values.
        /// </summary>
        private RuleDesc LoadRuleDescFromXml(SecurityElement element)
        {
            return new RuleDesc()
            {
                desc = StrParser.ParseStr(element.Attribute("Desc"), ""),
                title = StrParser.ParseStr(element.Attribute("Title"), "")
            };
        }
    }
}

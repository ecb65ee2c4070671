/*
 * Serializes a set of shared game-configuration types to and from the protobuf wire format with
 * protobuf-net, using a hand-written TypeModel instead of reflection. A static table gives each
 * supported type a fixed integer key. Each type has a Write overload and a Read overload. Write
 * checks that the object is exactly the expected type, emits only fields holding non-default
 * values, writes nested messages as length-prefixed sub-items, and ends by re-emitting any unknown
 * fields kept on the object. Read loops over field headers, creates the object on first need or
 * fills one passed in, and stores unrecognised fields as extension data.
 */
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class ClientCommon_c2 : TypeModel {
    /// <summary>
    /// Maps each supported type to a distinct key, assigned in declaration order from 0 to 74. A
    /// nested type gets its own key, next to its containing type's key.
    /// </summary>
    private static readonly Dictionary<System.Type, int> knownTypes;
    public ClientCommon_c2()
    {
    }
    /// <summary>
    /// Runs once, before the first use of the class. Dictionary.Add throws on a duplicate key, so
    /// each type can appear only once. The capacity of 75 equals the number of entries, so the
    /// table never resizes; a new type would take key 75 and need a larger capacity to keep that
    /// true.
    /// </summary>
    static ClientCommon_c2() {
        knownTypes = new Dictionary<System.Type, int>(75);
        knownTypes.Add(typeof(ClientServerCommon.GameConfig.ChannelSetting), 0);
        knownTypes.Add(typeof(ClientServerCommon.GameConfig.InitAvatarConfig), 1);
        knownTypes.Add(typeof(ClientServerCommon.GameConfig.CombatMusic), 2);
        knownTypes.Add(typeof(ClientServerCommon.GameConfig.UIShowSetting), 3);
        knownTypes.Add(typeof(ClientServerCommon.GameConfig.Exchange), 4);
        knownTypes.Add(typeof(ClientServerCommon.GameConfig.ExchangeReward), 5);
        knownTypes.Add(typeof(ClientServerCommon.GameConfig.ContinueCombat), 6);
        knownTypes.Add(typeof(ClientServerCommon.GameConfig.WuXiaFengYunContinueLoginReward), 7);
        knownTypes.Add(typeof(ClientServerCommon.GameConfig.AndroidEscapeKey), 8);
        knownTypes.Add(typeof(ClientServerCommon.MonthCardConfig), 9);
        // MonthCard is nested inside MonthCardConfig but is still a separate entry, with key 10
        // right after its container's key 9; the other nested types follow the same pattern.
        knownTypes.Add(typeof(ClientServerCommon.MonthCardConfig.MonthCard), 10);
        knownTypes.Add(typeof(ClientServerCommon.ArenaConfig), 11);
        knownTypes.Add(typeof(ClientServerCommon.ArenaConfig.RankSetting), 12);
        knownTypes.Add(typeof(ClientServerCommon.LocalNotificationConfig), 13);
        knownTypes.Add(typeof(ClientServerCommon.LocalNotificationConfig.Notification), 14);
        knownTypes.Add(typeof(ClientServerCommon.vector3), 15);
        knownTypes.Add(typeof(ClientServerCommon.vector2), 16);
        knownTypes.Add(typeof(ClientServerCommon.color), 17);
        knownTypes.Add(typeof(ClientServerCommon.rect), 18);
        knownTypes.Add(typeof(ClientServerCommon.Attribute), 19);
        knownTypes.Add(typeof(ClientServerCommon.GrowthAttribute), 20);
        knownTypes.Add(typeof(ClientServerCommon.Condition), 21);
        knownTypes.Add(typeof(ClientServerCommon.CostSet), 22);
        knownTypes.Add(typeof(ClientServerCommon.Cost), 23);
        knownTypes.Add(typeof(ClientServerCommon.Reward), 24);
        knownTypes.Add(typeof(ClientServerCommon.BreakthroughSetting), 25);
        knownTypes.Add(typeof(ClientServerCommon.BreakthroughSetting.Breakthrough), 26);
        knownTypes.Add(typeof(ClientServerCommon.BreakthroughSetting.StoneAffectAttribute), 27);
        knownTypes.Add(typeof(ClientServerCommon.PropertyModifier), 28);
        knownTypes.Add(typeof(ClientServerCommon.PropertyModifierSet), 29);
        knownTypes.Add(typeof(ClientServerCommon.RewardSet), 30);
        knownTypes.Add(typeof(ClientServerCommon.RewardGroup), 31);
        knownTypes.Add(typeof(ClientServerCommon.RewardTypeCount), 32);
        knownTypes.Add(typeof(ClientServerCommon.CycleRewardSet), 33);
        knownTypes.Add(typeof(ClientServerCommon.MysteryShopConfig), 34);
        knownTypes.Add(typeof(ClientServerCommon.MysteryShopConfig.MysteryGood), 35);
        knownTypes.Add(typeof(ClientServerCommon.MysteryShopConfig.ShopConfig), 36);
        knownTypes.Add(typeof(ClientServerCommon.MysteryShopConfig.MysteryGoodSet), 37);
        knownTypes.Add(typeof(ClientServerCommon.LevelConfig), 38);
        knownTypes.Add(typeof(ClientServerCommon.LevelConfig.Level), 39);
        knownTypes.Add(typeof(ClientServerCommon.LevelConfig.PlayerLevel), 40);
        knownTypes.Add(typeof(ClientServerCommon.LevelConfig.GiveMeFiveConfig), 41);
        knownTypes.Add(typeof(ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting), 42);
        knownTypes.Add(typeof(ClientServerCommon.ClientManifest), 43);
        knownTypes.Add(typeof(ClientServerCommon.ClientManifest.FileInfo), 44);
        knownTypes.Add(typeof(ClientServerCommon.CampaignConfig), 45);
        knownTypes.Add(typeof(ClientServerCommon.CampaignConfig.Zone), 46);
        knownTypes.Add(typeof(ClientServerCommon.CampaignConfig.ActivityZone), 47);
        knownTypes.Add(typeof(ClientServerCommon.CampaignConfig.DungeonDifficulty), 48);
        knownTypes.Add(typeof(ClientServerCommon.CampaignConfig.Dungeon), 49);
        knownTypes.Add(typeof(ClientServerCommon.CampaignConfig.StageDialogue), 50);
        knownTypes.Add(typeof(ClientServerCommon.CampaignConfig.RewardDesc), 51);
        knownTypes.Add(typeof(ClientServerCommon.AnimationConfig), 52);
        knownTypes.Add(typeof(ClientServerCommon.AnimationConfig.Avatar), 53);
        knownTypes.Add(typeof(ClientServerCommon.AnimationConfig.Animation), 54);
        knownTypes.Add(typeof(ClientServerCommon.AnimationConfig.Event), 55);
        knownTypes.Add(typeof(ClientServerCommon.ClientConfig), 56);
        knownTypes.Add(typeof(ClientServerCommon.VipConfig), 57);
        knownTypes.Add(typeof(ClientServerCommon.VipConfig.Vip), 58);
        knownTypes.Add(typeof(ClientServerCommon.VipConfig.Privilege), 59);
        knownTypes.Add(typeof(ClientServerCommon.VipConfig.VipLimitCount), 60);
        knownTypes.Add(typeof(ClientServerCommon.VipConfig.VipLotteryCount), 61);
        knownTypes.Add(typeof(ClientServerCommon.AppleGoodConfig), 62);
        knownTypes.Add(typeof(ClientServerCommon.AppleGoodConfig.AppleGood), 63);
        knownTypes.Add(typeof(ClientServerCommon.LevelRewardConfig), 64);
        knownTypes.Add(typeof(ClientServerCommon.LevelRewardConfig.UpgradeReward), 65);
        knownTypes.Add(typeof(ClientServerCommon.TavernConfig), 66);
        knownTypes.Add(typeof(ClientServerCommon.TavernConfig.Tavern), 67);
        knownTypes.Add(typeof(ClientServerCommon.TavernConfig.IntegrationWelfareLevel), 68);
        knownTypes.Add(typeof(ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem), 69);
        knownTypes.Add(typeof(ClientServerCommon.DailySignInConfig), 70);
        knownTypes.Add(typeof(ClientServerCommon.DailySignInConfig.StepReward), 71);
        knownTypes.Add(typeof(ClientServerCommon.StartServerRewardConfig), 72);
        knownTypes.Add(typeof(ClientServerCommon.StartServerRewardConfig.StartServerReward), 73);
        knownTypes.Add(typeof(ClientServerCommon.Requirement), 74);
    }
    /// <summary>
    /// Writes the fields of a ChannelSetting to dest, without a length prefix; callers that nest it
    /// must frame it themselves with StartSubItem and EndSubItem.
    /// </summary>
    private static void Write(ClientServerCommon.GameConfig.ChannelSetting obj, ProtoBuf.ProtoWriter dest) {
        // Only the exact declared type is accepted, because this method knows only its fields. A
        // derived instance would have its extra members silently dropped, so protobuf-net's
        // ThrowUnexpectedSubtype throws instead.
        if (obj.GetType() != typeof(ClientServerCommon.GameConfig.ChannelSetting)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.GameConfig.ChannelSetting), obj.GetType());
        }
        int channelId = obj.channelId;
        // A zero channelId writes nothing at all. On Read the field is then simply not assigned,
        // so it keeps whatever value a freshly created object holds.
        if (channelId != 0) {
            // The header packs the field number and wire type into one varint: (1 << 3) | 0 gives
            // the single byte 0x08. WriteInt32 then writes a varint, so 300 becomes 0xAC 0x02, and
            // a negative value takes ten bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(channelId, dest);
        }
        string value = obj.value;
        // A null string and an empty string are both left out, so on the wire they look the same
        // as a field that was never set.
        if (value != null) {
            if (value != "") {
            // For field 2 with the String wire type the header is (2 << 3) | 2, the byte 0x12. It
            // is followed by a length prefix and then the UTF-8 bytes of the text.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value, dest);
            }
        }
        // Writes back any unknown fields that Read stored on this object in its default branch.
        // This lets fields this model does not know about survive a read followed by a write.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Returns obj filled from source. If obj is null, a new instance is created as soon as any
    /// field arrives, or at the end if none do. If obj is not null, the fields read from source are
    /// merged into that existing instance.
    /// </summary>
    private static ClientServerCommon.GameConfig.ChannelSetting Read(ClientServerCommon.GameConfig.ChannelSetting obj, ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
        // ends the loop. Any positive result is a field number.
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
            case 1:
                // Every branch repeats this lazy creation, so the object exists before its first
                // field is stored. NoteObject registers the new instance with the reader
                // immediately, before any of its fields are read.
                if (obj == null) {
                    var created = new ClientServerCommon.GameConfig.ChannelSetting();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                // If field 1 appears more than once, each read overwrites the previous one, so the
                // last value wins.
                int channelId = source.ReadInt32();
                obj.channelId = channelId;
                break;
            case 2:
                if (obj == null) {
                    var created = new ClientServerCommon.GameConfig.ChannelSetting();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                string value = source.ReadString();
                // Only a non-null result is assigned, so an existing value is never replaced with
                // null.
                if (value != null) {
                    obj.value = value;
                }
                break;
            // An unknown field number, for example 3, is not skipped. It is kept on the object as
            // extension data, and the Write overload re-emits it.
            default:
                if (obj == null) {
                    var created = new ClientServerCommon.GameConfig.ChannelSetting();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                source.AppendExtensionData(obj);
                break;
            }
        }
        // A message with no fields, even zero bytes long, still produces a new instance, so this
        // method never returns null.
        if (obj == null) {
            var created = new ClientServerCommon.GameConfig.ChannelSetting();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes an InitAvatarConfig. The id list goes first, then three scalar ids, each left out
    /// when it is zero.
    /// </summary>
    private static void Write(ClientServerCommon.GameConfig.InitAvatarConfig obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(ClientServerCommon.GameConfig.InitAvatarConfig)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.GameConfig.InitAvatarConfig), obj.GetType());
        }
        var avatarResourceIds = obj.avatarResourceIds;
        // A null list and an empty list both write nothing.
        if (avatarResourceIds != null) {
            // The list is written unpacked, with one header per element. For example, [5, 7]
            // becomes the bytes 08 05 08 07, and element order is kept.
            foreach (var item in avatarResourceIds)
            {
            int avatarResourceId = item;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(avatarResourceId, dest);
        }
        }
        int selectPlayerAvatarTutorialId = obj.selectPlayerAvatarTutorialId;
        if (selectPlayerAvatarTutorialId != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(selectPlayerAvatarTutorialId, dest);
        }
        int forceTutorialEndId = obj.forceTutorialEndId;
        if (forceTutorialEndId != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(forceTutorialEndId, dest);
        }
        int tutorialAnimationId = obj.tutorialAnimationId;
        if (tutorialAnimationId != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(tutorialAnimationId, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads an InitAvatarConfig. Field 1 is accepted in both packed and unpacked form. Scalar
    /// fields follow the last-value-wins rule, and unknown fields become extension data.
    /// </summary>
    private static ClientServerCommon.GameConfig.InitAvatarConfig Read(ClientServerCommon.GameConfig.InitAvatarConfig obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
            case 1:
            {
                if (obj == null) {
                    var created = new ClientServerCommon.GameConfig.InitAvatarConfig();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                // The list already on the object is used when it exists, so reading into an
                // existing instance adds to its current ids instead of replacing them.
                List<int> list = obj.avatarResourceIds;
                if (list == null) {
                     list = new List<int>();
                }
                // The reader accepts either encoding for field 1. Unpacked elements arrive as
                // separate Variant fields. The packed form arrives as a single String-typed,
                // length-prefixed block.
                if ((source.WireType != ProtoBuf.WireType.String)) {
                    // Keeps the current field number so that the loop below can take further
                    // elements only while the next header repeats this same field.
                    int field = source.FieldNumber;
                    do {
                        var target = list;
                        int value = source.ReadInt32();
                        target.Add(value);
                    } while (source.TryReadFieldHeader(field));
                }
                else {
                    // In the packed form, 0A 02 05 07 is field 1 with a two-byte payload that
                    // holds the varints 5 and 7. StartSubItem limits reading to those two bytes.
                    var token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // HasSubValue stays true until the block's length is used up, so an empty
                    // packed block adds nothing.
                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
                        int value = source.ReadInt32();
                        list.Add(value);
                    }
                    // EndSubItem checks that the block was consumed exactly and gives the outer
                    // length back to the reader. It must be passed the token from the matching
                    // StartSubItem.
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                }
                break;
            }
            case 2:
            {
                if (obj == null) {
                    var created = new ClientServerCommon.GameConfig.InitAvatarConfig();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                int value = source.ReadInt32();
                obj.selectPlayerAvatarTutorialId = value;
                break;
            }
            case 3:
            {
                if (obj == null) {
                    var created = new ClientServerCommon.GameConfig.InitAvatarConfig();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                int value = source.ReadInt32();
                obj.forceTutorialEndId = value;
                break;
            }
            case 4:
            {
                if (obj == null) {
                    var created = new ClientServerCommon.GameConfig.InitAvatarConfig();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                int value = source.ReadInt32();
                obj.tutorialAnimationId = value;
                break;
            }
            default:
            {
                if (obj == null) {
                    var created = new ClientServerCommon.GameConfig.InitAvatarConfig();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                source.AppendExtensionData(obj);
                break;
            }
            }
        }
        if (obj == null) {
            var created = new ClientServerCommon.GameConfig.InitAvatarConfig();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes CombatMusic as two optional strings. Each is left out when it is null or empty, using
    /// the same rule as ChannelSetting.value.
    /// </summary>
    private static void Write(ClientServerCommon.GameConfig.CombatMusic obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(ClientServerCommon.GameConfig.CombatMusic)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.GameConfig.CombatMusic), obj.GetType());
        }
        string combatWin = obj.combatWin;
        if (combatWin != null) {
            if (combatWin != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(combatWin, dest);
            }
        }
        string combatFail = obj.combatFail;
        if (combatFail != null) {
            if (combatFail != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(combatFail, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads CombatMusic. Field 1 sets combatWin and field 2 sets combatFail. A repeated field
    /// keeps its last non-null value.
    /// </summary>
    private static ClientServerCommon.GameConfig.CombatMusic Read(ClientServerCommon.GameConfig.CombatMusic obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
            case 1:
                if (obj == null) {
                    var created = new ClientServerCommon.GameConfig.CombatMusic();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                string combatWin = source.ReadString();
                if (combatWin != null) {
                    obj.combatWin = combatWin;
                }
                break;
            case 2:
                if (obj == null) {
                    var created = new ClientServerCommon.GameConfig.CombatMusic();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                string combatFail = source.ReadString();
                if (combatFail != null) {
                    obj.combatFail = combatFail;
                }
                break;
            default:
                if (obj == null) {
                    var created = new ClientServerCommon.GameConfig.CombatMusic();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                source.AppendExtensionData(obj);
                break;
            }
        }
        if (obj == null) {
            var created = new ClientServerCommon.GameConfig.CombatMusic();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes UIShowSetting as two optional int32 fields, 1 and 2, each left out when it is zero.
    /// </summary>
    private static void Write(ClientServerCommon.GameConfig.UIShowSetting obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(ClientServerCommon.GameConfig.UIShowSetting)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.GameConfig.UIShowSetting), obj.GetType());
        }
        int maxCountItemInUI = obj.maxCountItemInUI;
        if (maxCountItemInUI != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(maxCountItemInUI, dest);
        }
        int piecePageCount = obj.piecePageCount;
        if (piecePageCount != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(piecePageCount, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads UIShowSetting. A zero that is present on the wire is assigned just like any other
    /// value, even though Write would never emit it.
    /// </summary>
    private static ClientServerCommon.GameConfig.UIShowSetting Read(ClientServerCommon.GameConfig.UIShowSetting obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
            case 1:
            {
                if (obj == null) {
                    var created = new ClientServerCommon.GameConfig.UIShowSetting();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                int value = source.ReadInt32();
                obj.maxCountItemInUI = value;
                break;
            }
            case 2:
            {
                if (obj == null) {
                    var created = new ClientServerCommon.GameConfig.UIShowSetting();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                int value = source.ReadInt32();
                obj.piecePageCount = value;
                break;
            }
            default:
            {
                if (obj == null) {
                    var created = new ClientServerCommon.GameConfig.UIShowSetting();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                source.AppendExtensionData(obj);
                break;
            }
            }
        }
        if (obj == null) {
            var created = new ClientServerCommon.GameConfig.UIShowSetting();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes one Exchange, a type string and a count. This overload is also called for each
    /// element of ExchangeReward.exchanges.
    /// </summary>
    private static void Write(ClientServerCommon.GameConfig.Exchange obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(ClientServerCommon.GameConfig.Exchange)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.GameConfig.Exchange), obj.GetType());
        }
        string type = obj.type;
        if (type != null) {
            if (type != "") {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(type, dest);
            }
        }
        // A count of 0 is left out, so an Exchange with an empty type and a zero count is written
        // as zero bytes, apart from any extension data.
        int count = obj.count;
        if (count != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(count, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads one Exchange. When called for a list element, obj is null and source is limited to
    /// that element's sub-item, so the loop ends at the element's boundary.
    /// </summary>
    private static ClientServerCommon.GameConfig.Exchange Read(ClientServerCommon.GameConfig.Exchange obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
            case 1:
            {
                if (obj == null) {
                    var created = new ClientServerCommon.GameConfig.Exchange();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                string value = source.ReadString();
                if (value != null) {
                    obj.type = value;
                }
                break;
            }
            case 2:
            {
                if (obj == null) {
                    var created = new ClientServerCommon.GameConfig.Exchange();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                int value = source.ReadInt32();
                obj.count = value;
                break;
            }
            default:
            {
                if (obj == null) {
                    var created = new ClientServerCommon.GameConfig.Exchange();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                source.AppendExtensionData(obj);
                break;
            }
            }
        }
        if (obj == null) {
            var created = new ClientServerCommon.GameConfig.Exchange();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes ExchangeReward as a repeated embedded message. Each element goes under field 1 with
    /// the String wire type, so each header byte is 0x0A.
    /// </summary>
    private static void Write(ClientServerCommon.GameConfig.ExchangeReward obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(ClientServerCommon.GameConfig.ExchangeReward)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.GameConfig.ExchangeReward), obj.GetType());
        }
        var exchanges = obj.exchanges;
        if (exchanges != null) {
            foreach (var item in exchanges)
            {
            var exchange = item;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            // StartSubItem prepares the length prefix for the nested message, and EndSubItem
            // finalises it once the element's bytes are known. The two calls must be paired around
            // the nested Write.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(exchange, dest);
        // The overload is chosen by the element's static type Exchange, so the nested call runs
        // the Exchange writer and its exact-type check.
        Write(exchange, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads ExchangeReward. Field 1 may repeat, and each occurrence holds one length-prefixed
    /// Exchange.
    /// </summary>
    private static ClientServerCommon.GameConfig.ExchangeReward Read(ClientServerCommon.GameConfig.ExchangeReward obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
            case 1:
            {
                if (obj == null) {
                    var created = new ClientServerCommon.GameConfig.ExchangeReward();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                // As with the id list, an existing list on the object is used, so merging adds
                // elements after the ones already there.
                List<ClientServerCommon.GameConfig.Exchange> list = obj.exchanges;
                if (list == null) {
                     list = new List<ClientServerCommon.GameConfig.Exchange>();
                }
                // Consecutive field-1 entries are read in one pass. A non-matching header ends the
                // do loop and goes back to the outer switch.
                int field = source.FieldNumber;
                do {
            var target = list;
            // Each element is framed separately. StartSubItem reads its length, and the nested
            // Read stops when that length is used up.
            var token = ProtoBuf.ProtoReader.StartSubItem(source);
        // The cast to Exchange selects the Exchange overload of Read. Passing null makes each
        // element a fresh instance, never a reused one.
        var exchange = Read((ClientServerCommon.GameConfig.Exchange)null, source);
        // Closes the element's frame and restores the parent's remaining length before the next
        // header is read.
        ProtoBuf.ProtoReader.EndSubItem(token, source);
        target.Add(exchange);
        } while (source.TryReadFieldHeader(field));
                break;
            }
            default:
            {
                if (obj == null) {
                    var created = new ClientServerCommon.GameConfig.ExchangeReward();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                source.AppendExtensionData(obj);
                break;
            }
            }
        }
        if (obj == null) {
            var created = new ClientServerCommon.GameConfig.ExchangeReward();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes ContinueCombat as two optional int32 fields followed by a repeated Cost message under
    /// field 3, whose header byte is (3 &lt;&lt; 3) | 2, or 0x1A.
    /// </summary>
    private static void Write(ClientServerCommon.GameConfig.ContinueCombat obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(ClientServerCommon.GameConfig.ContinueCombat)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.GameConfig.ContinueCombat), obj.GetType());
        }
        int maxContinueCombatCount = obj.maxContinueCombatCount;
        if (maxContinueCombatCount != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(maxContinueCombatCount, dest);
        }
        int continueCombatOpenLevel = obj.continueCombatOpenLevel;
        if (continueCombatOpenLevel != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(continueCombatOpenLevel, dest);
        }
        var clearCoolDownCosts = obj.clearCoolDownCosts;
        if (clearCoolDownCosts != null) {
            foreach (var item in clearCoolDownCosts)
            {
            var cost = item;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            // Each Cost gets its own length-prefixed frame, written by the Cost overload of Write
            // between StartSubItem and EndSubItem.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(cost, dest);
        Write(cost, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads ContinueCombat. Fields 1 and 2 are scalars where the last value wins. Field 3 is a run
    /// of Cost sub-messages read the same way as ExchangeReward's elements.
    /// </summary>
    private static ClientServerCommon.GameConfig.ContinueCombat Read(ClientServerCommon.GameConfig.ContinueCombat obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
            case 1:
            {
                if (obj == null) {
                    var created = new ClientServerCommon.GameConfig.ContinueCombat();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                int value = source.ReadInt32();
                obj.maxContinueCombatCount = value;
                break;
            }
            case 2:
            {
                if (obj == null) {
                    var created = new ClientServerCommon.GameConfig.ContinueCombat();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                int value = source.ReadInt32();
                obj.continueCombatOpenLevel = value;
                break;
            }
            case 3:
            {
                if (obj == null) {
                    var created = new ClientServerCommon.GameConfig.ContinueCombat();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                List<ClientServerCommon.Cost> list = obj.clearCoolDownCosts;
                if (list == null) {
                     list = new List<ClientServerCommon.Cost>();
                }
                // Reads back-to-back field-3 entries in one pass. The element that follows any
                // other field is picked up again by the outer loop.
                int field = source.FieldNumber;
                do {
            var target = list;
            var token = ProtoBuf.ProtoReader.StartSubItem(source);
        // Passing a null Cost makes the Cost overload of Read build a new instance for each
        // element.
        var cost = Read((ClientServerCommon.Cost)null, source);
        ProtoBuf.ProtoReader.EndSubItem(token, source);
        target.Add(cost);
        } while (source.TryReadFieldHeader(field));
                break;
            }
            default:
            {
                if (obj == null) {
                    var created = new ClientServerCommon.GameConfig.ContinueCombat();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                source.AppendExtensionData(obj);
                break;
            }
            }
        }
        if (obj == null) {
            var created = new ClientServerCommon.GameConfig.ContinueCombat();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes WuXiaFengYunContinueLoginReward as a single optional int32, rewardSetId, under field
    /// 1. A zero id writes only the object's extension data.
    /// </summary>
    private static void Write(ClientServerCommon.GameConfig.WuXiaFengYunContinueLoginReward obj, ProtoBuf.ProtoWriter dest) {
        if (obj.GetType() != typeof(ClientServerCommon.GameConfig.WuXiaFengYunContinueLoginReward)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ClientServerCommon.GameConfig.WuXiaFengYunContinueLoginReward), obj.GetType());
        }
        // For example, a rewardSetId of 12 is written as the bytes 08 0C, and a rewardSetId of 0
        // writes nothing for this field.
        int rewardSetId = obj.rewardSetId;
        if (rewardSetId != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(rewardSetId, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}

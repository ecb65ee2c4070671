/*
 * Converts the shared client/server configuration types to and from the protobuf wire format, as a
 * TypeModel subclass. A static table gives each supported type an integer key. Each type has a
 * Write/Read overload pair that encodes its fields by field number and calls the matching overload
 * for nested messages inside StartSubItem/EndSubItem brackets. Write leaves out zero, null and
 * empty values. Read either fills an instance passed in or creates one the first time it needs it,
 * and keeps unknown fields as extension data. A Write followed by a Read therefore carries
 * unrecognised fields across unchanged.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ClientCommon_c1 : TypeModel
{
    /// <summary>
    /// Maps every supported type to a key from 0 to 121, 122 entries in all. The static constructor
    /// fills it once and the field reference never changes afterwards. Dictionary.Add throws on a
    /// repeated key, so listing a type twice would make the static constructor fail, and the class
    /// could not be used at all.
    /// </summary>
    static readonly System.Collections.Generic.Dictionary<System.Type, int> knownTypes;

    /// <summary>
    /// Holds no instance state; all shared data lives in the static table.
    /// </summary>
    public ClientCommon_c1()
    {
    }

    /// <summary>
    /// Runs once, before the class is first used, so the table is complete before any serializer
    /// method can run.
    /// </summary>
    static ClientCommon_c1()
    {
        // The capacity of 122 equals the number of Add calls below (keys 0 through 121), so
        // filling the table never triggers a resize.
        knownTypes = new System.Collections.Generic.Dictionary<System.Type, int>(122);
        // Each key is the entry's position in this list, not anything taken from the type itself.
        // Inserting a line in the middle would shift the number of every type after it.
        knownTypes.Add(typeof(global::ClientServerCommon.TowerConfig.RankShowRule), 0);
        knownTypes.Add(typeof(global::ClientServerCommon.MeridianConfig), 1);
        knownTypes.Add(typeof(global::ClientServerCommon.MeridianConfig.MeridianConfigSet), 2);
        knownTypes.Add(typeof(global::ClientServerCommon.MeridianConfig.MeridianConfigSetting), 3);
        knownTypes.Add(typeof(global::ClientServerCommon.MeridianConfig.Meridian), 4);
        knownTypes.Add(typeof(global::ClientServerCommon.MeridianConfig.MeridianGroup), 5);
        knownTypes.Add(typeof(global::ClientServerCommon.MeridianConfig.MeridianSet), 6);
        knownTypes.Add(typeof(global::ClientServerCommon.MeridianConfig.MeridianBuff), 7);
        knownTypes.Add(typeof(global::ClientServerCommon.MeridianConfig.Buff), 8);
        knownTypes.Add(typeof(global::ClientServerCommon.Buff), 9);
        knownTypes.Add(typeof(global::ClientServerCommon.AvatarAction), 10);
        knownTypes.Add(typeof(global::ClientServerCommon.AvatarAction.Event), 11);
        knownTypes.Add(typeof(global::ClientServerCommon.AvatarAction.Effect), 12);
        knownTypes.Add(typeof(global::ClientServerCommon.CombatTurn), 13);
        knownTypes.Add(typeof(global::ClientServerCommon.CombatTurn.Stage), 14);
        knownTypes.Add(typeof(global::ClientServerCommon.ActionConfig), 15);
        knownTypes.Add(typeof(global::ClientServerCommon.QuestConfig), 16);
        knownTypes.Add(typeof(global::ClientServerCommon.QuestConfig.Quest), 17);
        knownTypes.Add(typeof(global::ClientServerCommon.AssetDescConfig), 18);
        knownTypes.Add(typeof(global::ClientServerCommon.AssetDescConfig.AssetDesc), 19);
        knownTypes.Add(typeof(global::ClientServerCommon.SceneConfig), 20);
        knownTypes.Add(typeof(global::ClientServerCommon.SceneConfig.Scene), 21);
        knownTypes.Add(typeof(global::ClientServerCommon.ItemConfig), 22);
        knownTypes.Add(typeof(global::ClientServerCommon.ItemConfig.Group), 23);
        knownTypes.Add(typeof(global::ClientServerCommon.ItemConfig.Item), 24);
        knownTypes.Add(typeof(global::ClientServerCommon.MineConfig), 25);
        knownTypes.Add(typeof(global::ClientServerCommon.MineConfig.MineSet), 26);
        knownTypes.Add(typeof(global::ClientServerCommon.MineConfig.Mine), 27);
        knownTypes.Add(typeof(global::ClientServerCommon.MineConfig.MineBuffDesc), 28);
        knownTypes.Add(typeof(global::ClientServerCommon.MineConfig.AttrBuff), 29);
        knownTypes.Add(typeof(global::ClientServerCommon.MineConfig.RewardBuff), 30);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig), 31);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.GuildRoleConfig), 32);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.Role), 33);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.GuildBuildingConfig), 34);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.Building), 35);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.BuildingLevel), 36);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.GuildIconConfig), 37);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.GuildLevelConfig), 38);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.GuildLevel), 39);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.GuildTaskConfig), 40);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.RefreshTaskCost), 41);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.Task), 42);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.GuildBattleConfig), 43);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.ExceedAttackControl), 44);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.QuitGuildControl), 45);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.Requirement), 46);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.RoleRight), 47);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.Texture), 48);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.Layer), 49);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.RefreshTaskReward), 50);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.DefendPosition), 51);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.ExceedAttack), 52);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.RoleControl), 53);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.AttackControl), 54);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.RevengeControl), 55);
        knownTypes.Add(typeof(global::ClientServerCommon.GuildConfig.GuildNews), 56);
        knownTypes.Add(typeof(global::ClientServerCommon.EquipmentConfig), 57);
        knownTypes.Add(typeof(global::ClientServerCommon.EquipmentConfig.Suite), 58);
        knownTypes.Add(typeof(global::ClientServerCommon.EquipmentConfig.Suite.Assemble), 59);
        knownTypes.Add(typeof(global::ClientServerCommon.EquipmentConfig.Equipment), 60);
        knownTypes.Add(typeof(global::ClientServerCommon.EquipmentConfig.Equipment.EquipmentAsset), 61);
        knownTypes.Add(typeof(global::ClientServerCommon.EquipmentConfig.StoneSlot), 62);
        knownTypes.Add(typeof(global::ClientServerCommon.EquipmentConfig.EquipScorll), 63);
        knownTypes.Add(typeof(global::ClientServerCommon.UcVipConfig), 64);
        knownTypes.Add(typeof(global::ClientServerCommon.UcVipConfig.Desc), 65);
        knownTypes.Add(typeof(global::ClientServerCommon.PveConfig), 66);
        knownTypes.Add(typeof(global::ClientServerCommon.PveConfig.GameTutorial), 67);
        knownTypes.Add(typeof(global::ClientServerCommon.PveConfig.NPCGroup), 68);
        knownTypes.Add(typeof(global::ClientServerCommon.PveConfig.PveGroup), 69);
        knownTypes.Add(typeof(global::ClientServerCommon.PveConfig.PveLevel), 70);
        knownTypes.Add(typeof(global::ClientServerCommon.PveConfig.GameReward), 71);
        knownTypes.Add(typeof(global::ClientServerCommon.PveConfig.PrevAddAttributeReward), 72);
        knownTypes.Add(typeof(global::ClientServerCommon.PveConfig.AddAttribute), 73);
        knownTypes.Add(typeof(global::ClientServerCommon.PveConfig.GenNumDifficulty), 74);
        knownTypes.Add(typeof(global::ClientServerCommon.PveConfig.LevelReward), 75);
        knownTypes.Add(typeof(global::ClientServerCommon.PveConfig.RankReward), 76);
        knownTypes.Add(typeof(global::ClientServerCommon.PveConfig.OneKeySweep), 77);
        knownTypes.Add(typeof(global::ClientServerCommon.PveConfig.EventSetting), 78);
        knownTypes.Add(typeof(global::ClientServerCommon.PveConfig.Game), 79);
        knownTypes.Add(typeof(global::ClientServerCommon.PveConfig.GridTutorial), 80);
        knownTypes.Add(typeof(global::ClientServerCommon.PveConfig.GameTutorialAction), 81);
        knownTypes.Add(typeof(global::ClientServerCommon.PveConfig.PveLevelExpression), 82);
        knownTypes.Add(typeof(global::ClientServerCommon.PveConfig.PveNpcActiveSkillLevel), 83);
        knownTypes.Add(typeof(global::ClientServerCommon.PveConfig.PveSetting), 84);
        knownTypes.Add(typeof(global::ClientServerCommon.GoodConfig), 85);
        knownTypes.Add(typeof(global::ClientServerCommon.GoodConfig.Good), 86);
        knownTypes.Add(typeof(global::ClientServerCommon.GoodConfig.AssetGood), 87);
        // GameConfig nested types take keys 88 to 99 here. The list adds more of them later at 110
        // to 115 and 117, so keys are not grouped by containing type.
        knownTypes.Add(typeof(global::ClientServerCommon.GameConfig), 88);
        knownTypes.Add(typeof(global::ClientServerCommon.GameConfig.CombatSetting), 89);
        knownTypes.Add(typeof(global::ClientServerCommon.GameConfig.TrainingFactor), 90);
        knownTypes.Add(typeof(global::ClientServerCommon.GameConfig.FriendConfig), 91);
        knownTypes.Add(typeof(global::ClientServerCommon.GameConfig.WorldChatConfig), 92);
        knownTypes.Add(typeof(global::ClientServerCommon.GameConfig.BattleScore), 93);
        knownTypes.Add(typeof(global::ClientServerCommon.GameConfig.RobConfig), 94);
        knownTypes.Add(typeof(global::ClientServerCommon.GameConfig.RecoveryItem), 95);
        knownTypes.Add(typeof(global::ClientServerCommon.GameConfig.RecoveryConfig), 96);
        knownTypes.Add(typeof(global::ClientServerCommon.GameConfig.CombatSkipSetting), 97);
        knownTypes.Add(typeof(global::ClientServerCommon.GameConfig.Setting), 98);
        knownTypes.Add(typeof(global::ClientServerCommon.GameConfig.OfficialSetting), 99);
        knownTypes.Add(typeof(global::ClientServerCommon.CostSet), 100);
        knownTypes.Add(typeof(global::ClientServerCommon.PropertyModifierSet), 101);
        // The two vector types are far apart in the numbering: vector3 has 102 and vector2 has
        // 109.
        knownTypes.Add(typeof(global::ClientServerCommon.vector3), 102);
        knownTypes.Add(typeof(global::ClientServerCommon.Reward), 103);
        knownTypes.Add(typeof(global::ClientServerCommon.rect), 104);
        knownTypes.Add(typeof(global::ClientServerCommon.Cost), 105);
        knownTypes.Add(typeof(global::ClientServerCommon.BreakthroughSetting), 106);
        knownTypes.Add(typeof(global::ClientServerCommon.GrowthAttribute), 107);
        knownTypes.Add(typeof(global::ClientServerCommon.TutorialConfig.Action), 108);
        knownTypes.Add(typeof(global::ClientServerCommon.vector2), 109);
        knownTypes.Add(typeof(global::ClientServerCommon.GameConfig.InitAvatarConfig), 110);
        knownTypes.Add(typeof(global::ClientServerCommon.GameConfig.CombatMusic), 111);
        knownTypes.Add(typeof(global::ClientServerCommon.GameConfig.UIShowSetting), 112);
        knownTypes.Add(typeof(global::ClientServerCommon.GameConfig.ContinueCombat), 113);
        knownTypes.Add(typeof(global::ClientServerCommon.GameConfig.WuXiaFengYunContinueLoginReward), 114);
        knownTypes.Add(typeof(global::ClientServerCommon.GameConfig.AndroidEscapeKey), 115);
        knownTypes.Add(typeof(global::ClientServerCommon.Attribute), 116);
        knownTypes.Add(typeof(global::ClientServerCommon.GameConfig.ChannelSetting), 117);
        knownTypes.Add(typeof(global::ClientServerCommon.PropertyModifier), 118);
        knownTypes.Add(typeof(global::ClientServerCommon.BreakthroughSetting.Breakthrough), 119);
        knownTypes.Add(typeof(global::ClientServerCommon.BreakthroughSetting.StoneAffectAttribute), 120);
        // The last key is 121, which is one less than the capacity given above.
        knownTypes.Add(typeof(global::ClientServerCommon.color), 121);
    }
    #pragma warning disable CS0162
    /// <summary>
    /// Writes the two integers of a RankShowRule as varint fields 1 and 2. A zero value is not
    /// written. For example, from = 0 and step = 5 produce only the header byte 0x10 ((2 &lt;&lt;
    /// 3) | 0) followed by 0x05. A reader then sees no field 1, so `from` keeps whatever value the
    /// receiving object already holds.
    /// </summary>
    private static void Write(global::ClientServerCommon.TowerConfig.RankShowRule obj, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass instance goes to ThrowUnexpectedSubtype
        // instead of being written with its base fields alone. obj must not be null, because
        // calling GetType on null throws.
        if (ReferenceEquals(obj.GetType(), typeof(global::ClientServerCommon.TowerConfig.RankShowRule))) {} else ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.TowerConfig.RankShowRule), obj.GetType());
        int num_from = obj.from;
        if(num_from != default(int))
        {
            // Every value needs its field header first. Variant is the protobuf wire type for
            // int32. A negative int32 is still written, and under protobuf int32 rules it takes
            // ten bytes.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num_from, dest);
        }
        int num_step = obj.step;
        if(num_step != default(int))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num_step, dest);
        }
        // Writes back any unknown fields that Read stored on this object. Fields this code does
        // not recognise therefore survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    #pragma warning restore CS0162

    #pragma warning disable CS0162
    /// <summary>
    /// obj is either null or an existing instance whose fields are overwritten by the fields found
    /// in the stream. If a scalar field appears more than once, the last value wins, because each
    /// case simply assigns.
    /// </summary>
    private static global::ClientServerCommon.TowerConfig.RankShowRule Read(global::ClientServerCommon.TowerConfig.RankShowRule obj, ProtoBuf.ProtoReader source)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, so the loop
        // never reads past the enclosing length prefix.
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field)
            {
                case 1: {
                    // Creates the object lazily, on the first field seen. NoteObject registers the
                    // new instance with the reader before any of its fields are set.
                    if(obj == null) 
                    { ProtoReader.NoteObject(obj = new global::ClientServerCommon.TowerConfig.RankShowRule(), source); }
                    // ReadInt32 consumes the varint that follows the header. Nothing limits the
                    // range beyond int32, so any value the writer produced is accepted.
                    int tmp = source.ReadInt32();
                    obj.from = tmp;
                    break;
                }
                case 2: {
                    if(obj == null) 
                    { ProtoReader.NoteObject(obj = new global::ClientServerCommon.TowerConfig.RankShowRule(), source); }
                    int tmp = source.ReadInt32();
                    obj.step = tmp;
                    break;
                }
                // An unrecognised field number is stored as extension data on the object, not
                // dropped. It comes out again through AppendExtensionData when the object is
                // written.
                default: {
                    if(obj == null)      
                    { ProtoReader.NoteObject(obj = new global::ClientServerCommon.TowerConfig.RankShowRule(), source); }
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // A message with no fields at all still produces a new object, so this method never
        // returns null.
        if(obj == null)      
        { ProtoReader.NoteObject(obj = new global::ClientServerCommon.TowerConfig.RankShowRule(), source); }
        return obj;
    }
    #pragma warning restore CS0162

    #pragma warning disable CS0162
    /// <summary>
    /// Writes the repeated buff entries as field 1, each as its own length-delimited sub-message,
    /// and the single config set as field 2. A null list writes nothing for field 1.
    /// </summary>
    private static void Write(global::ClientServerCommon.MeridianConfig obj, ProtoBuf.ProtoWriter dest)
    {
        if (ReferenceEquals(obj.GetType(), typeof(global::ClientServerCommon.MeridianConfig))) {} else ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.MeridianConfig), obj.GetType());
        var __key_meridianBuffs = obj.meridianBuffs;
        if(__key_meridianBuffs != null) { foreach(var item in __key_meridianBuffs)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            // StartSubItem returns a token that must go to the matching EndSubItem. The pair marks
            // the nested message's bounds around exactly the bytes written by the recursive Write
            // call.
            var token = ProtoWriter.StartSubItem(item, dest);
            // Overload resolution picks the Write for the element's static type, so each element
            // goes through that type's exact-type check.
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        } }
        // The single nested message is written only when it is not null. An absent field 2 leaves
        // the reader's value untouched.
        global::ClientServerCommon.MeridianConfig.MeridianConfigSet __key_meridianConfigSet = obj.meridianConfigSet;
        if(__key_meridianConfigSet != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            var token = ProtoWriter.StartSubItem(__key_meridianConfigSet, dest);
            Write(__key_meridianConfigSet, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    #pragma warning restore CS0162

    #pragma warning disable CS0162
    /// <summary>
    /// Reads a MeridianConfig. A repeated field is handled as a run of same-numbered entries, and
    /// field 2 is merged into any instance that already exists.
    /// </summary>
    private static global::ClientServerCommon.MeridianConfig Read(global::ClientServerCommon.MeridianConfig obj, ProtoBuf.ProtoReader source)
    {
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field)
            {
                case 1: {
                    if(obj == null) 
                    { ProtoReader.NoteObject(obj = new global::ClientServerCommon.MeridianConfig(), source); }
                    var __val_this_meridianBuffs = obj.meridianBuffs;
                    if(__val_this_meridianBuffs == null)
                    { __val_this_meridianBuffs = new System.Collections.Generic.List<global::ClientServerCommon.MeridianConfig.MeridianBuff>(); }
                    // genericMarker records the field number of the repeated entry.
                    // TryReadFieldHeader consumes the next header only if it carries that same
                    // number. For the sequence 1, 1, 2, the do-loop reads two items and then
                    // stops, and the outer loop picks up field 2.
                    int genericMarker = source.FieldNumber;
                    // If the same number appears again after another field, the outer loop enters
                    // this case again for the new run.
                    do {
                        // Each entry is its own sub-item, so its Read stops at that entry's length
                        // boundary instead of consuming the following entries.
                        var subitem_meridianBuffs = ProtoReader.StartSubItem(source);
                        // Passing default (null) makes the element's Read build a fresh instance
                        // for every entry.
                        var __item_meridianBuffs = Read(default(global::ClientServerCommon.MeridianConfig.MeridianBuff), source);
                        ProtoReader.EndSubItem(subitem_meridianBuffs, source);
                        __val_this_meridianBuffs.Add(__item_meridianBuffs);
                    } while(source.TryReadFieldHeader(genericMarker));
                    break;
                }
                case 2: {
                    if(obj == null) 
                    { ProtoReader.NoteObject(obj = new global::ClientServerCommon.MeridianConfig(), source); }
                    // The current value is passed in, so when field 2 occurs twice the second
                    // occurrence fills in the same object. This follows protobuf's merge rule for
                    // embedded messages.
                    var __key_this_meridianConfigSet = obj.meridianConfigSet;
                    var subitem_meridianConfigSet = ProtoReader.StartSubItem(source);
                    var __value_meridianConfigSet = Read(__key_this_meridianConfigSet, source);
                    ProtoReader.EndSubItem(subitem_meridianConfigSet, source);
                    // Stores the instance returned by Read, which is either the merged existing
                    // object or a newly created one.
                    if(__value_meridianConfigSet != null) obj.meridianConfigSet = __value_meridianConfigSet;
                    break;
                }
                default: {
                    if(obj == null)      
                    { ProtoReader.NoteObject(obj = new global::ClientServerCommon.MeridianConfig(), source); }
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if(obj == null)      
        { ProtoReader.NoteObject(obj = new global::ClientServerCommon.MeridianConfig(), source); }
        return obj;
    }
    #pragma warning restore CS0162

    #pragma warning disable CS0162
    /// <summary>
    /// Writes the repeated setting entries under field number 1, one length-delimited sub-message
    /// per element. There is no packed encoding.
    /// </summary>
    private static void Write(global::ClientServerCommon.MeridianConfig.MeridianConfigSet obj, ProtoBuf.ProtoWriter dest)
    {
        if (ReferenceEquals(obj.GetType(), typeof(global::ClientServerCommon.MeridianConfig.MeridianConfigSet))) {} else ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.MeridianConfig.MeridianConfigSet), obj.GetType());
        var __key_meridianConfigs = obj.meridianConfigs;
        if(__key_meridianConfigs != null) { foreach(var item in __key_meridianConfigs)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            var token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        } }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    #pragma warning restore CS0162

    #pragma warning disable CS0162
    /// <summary>
    /// Reads a MeridianConfigSet, whose only known field is the repeated setting list. Any other
    /// field number goes to extension data.
    /// </summary>
    private static global::ClientServerCommon.MeridianConfig.MeridianConfigSet Read(global::ClientServerCommon.MeridianConfig.MeridianConfigSet obj, ProtoBuf.ProtoReader source)
    {
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field)
            {
                case 1: {
                    if(obj == null) 
                    { ProtoReader.NoteObject(obj = new global::ClientServerCommon.MeridianConfig.MeridianConfigSet(), source); }
                    var __val_this_meridianConfigs = obj.meridianConfigs;
                    if(__val_this_meridianConfigs == null)
                    { __val_this_meridianConfigs = new System.Collections.Generic.List<global::ClientServerCommon.MeridianConfig.MeridianConfigSetting>(); }
                    // Same run-reading pattern as the other repeated fields: the loop continues
                    // while the next header is still field 1.
                    int genericMarker = source.FieldNumber;
                    do {
                        var subitem_meridianConfigs = ProtoReader.StartSubItem(source);
                        // A null seed makes the setting Read create a separate object for each
                        // entry.
                        var __item_meridianConfigs = Read(default(global::ClientServerCommon.MeridianConfig.MeridianConfigSetting), source);
                        ProtoReader.EndSubItem(subitem_meridianConfigs, source);
                        __val_this_meridianConfigs.Add(__item_meridianConfigs);
                    } while(source.TryReadFieldHeader(genericMarker));
                    break;
                }
                default: {
                    if(obj == null)      
                    { ProtoReader.NoteObject(obj = new global::ClientServerCommon.MeridianConfig.MeridianConfigSet(), source); }
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if(obj == null)      
        { ProtoReader.NoteObject(obj = new global::ClientServerCommon.MeridianConfig.MeridianConfigSet(), source); }
        return obj;
    }
    #pragma warning restore CS0162

    #pragma warning disable CS0162
    /// <summary>
    /// Writes the quality level as varint field 1 only when it is non-zero. It then writes each
    /// group as a separate field-2 sub-message.
    /// </summary>
    private static void Write(global::ClientServerCommon.MeridianConfig.MeridianConfigSetting obj, ProtoBuf.ProtoWriter dest)
    {
        if (ReferenceEquals(obj.GetType(), typeof(global::ClientServerCommon.MeridianConfig.MeridianConfigSetting))) {} else ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.MeridianConfig.MeridianConfigSetting), obj.GetType());
        // A quality level of 0 produces no bytes for field 1.
        int num_qualityLevel = obj.qualityLevel;
        if(num_qualityLevel != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num_qualityLevel, dest);
        }
        var __key_meridianGroups = obj.meridianGroups;
        if(__key_meridianGroups != null) { foreach(var item in __key_meridianGroups)
        {
            // The field header is written again for every element, so a list of three groups
            // produces three field-2 entries.
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            var token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        } }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    #pragma warning restore CS0162

    #pragma warning disable CS0162
    /// <summary>
    /// Reads a MeridianConfigSetting: a scalar in field 1 and a repeated nested field 2. If field 1
    /// appears twice, the last value is the one kept.
    /// </summary>
    private static global::ClientServerCommon.MeridianConfig.MeridianConfigSetting Read(global::ClientServerCommon.MeridianConfig.MeridianConfigSetting obj, ProtoBuf.ProtoReader source)
    {
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field)
            {
                case 1: {
                    if(obj == null) 
                    { ProtoReader.NoteObject(obj = new global::ClientServerCommon.MeridianConfig.MeridianConfigSetting(), source); }
                    int tmp = source.ReadInt32();
                    obj.qualityLevel = tmp;
                    break;
                }
                case 2: {
                    if(obj == null) 
                    { ProtoReader.NoteObject(obj = new global::ClientServerCommon.MeridianConfig.MeridianConfigSetting(), source); }
                    var __val_this_meridianGroups = obj.meridianGroups;
                    if(__val_this_meridianGroups == null)
                    { __val_this_meridianGroups = new System.Collections.Generic.List<global::ClientServerCommon.MeridianConfig.MeridianGroup>(); }
                    // The marker is field 2 here. A following field-1 header ends the do-loop and
                    // goes back to the switch.
                    int genericMarker = source.FieldNumber;
                    do {
                        var subitem_meridianGroups = ProtoReader.StartSubItem(source);
                        // The group's Read overload is chosen by the static type of the default
                        // argument, so each element gets a new group instance.
                        var __item_meridianGroups = Read(default(global::ClientServerCommon.MeridianConfig.MeridianGroup), source);
                        ProtoReader.EndSubItem(subitem_meridianGroups, source);
                        __val_this_meridianGroups.Add(__item_meridianGroups);
                    } while(source.TryReadFieldHeader(genericMarker));
                    break;
                }
                default: {
                    if(obj == null)      
                    { ProtoReader.NoteObject(obj = new global::ClientServerCommon.MeridianConfig.MeridianConfigSetting(), source); }
                    source.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if(obj == null)      
        { ProtoReader.NoteObject(obj = new global::ClientServerCommon.MeridianConfig.MeridianConfigSetting(), source); }
        return obj;
    }
    #pragma warning restore CS0162

    #pragma warning disable CS0162
    /// <summary>
    /// Writes a Meridian's fields in order: three integers as fields 1, 2 and 4, the name as field
    /// 3, and each cost set as field 5. Empty values are left out.
    /// </summary>
    private static void Write(global::ClientServerCommon.MeridianConfig.Meridian obj, ProtoBuf.ProtoWriter dest)
    {
        if (ReferenceEquals(obj.GetType(), typeof(global::ClientServerCommon.MeridianConfig.Meridian))) {} else ThrowUnexpectedSubtype(typeof(global::ClientServerCommon.MeridianConfig.Meridian), obj.GetType());
        // An id of 0 is not written, so the wire cannot tell it apart from an id that was never
        // set.
        int num_id = obj.id;
        if(num_id != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num_id, dest);
        }
        int num_meridianBuffId = obj.meridianBuffId;
        if(num_meridianBuffId != default(int))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num_meridianBuffId, dest);
        }
        string str_name = obj.name;
        // Both null and the empty string are left out. After a read, the name field is therefore
        // never written, and the value depends on the receiving object.
        if(str_name != null && str_name != "")
        {
            // Strings use the length-delimited wire type, with a length prefix before the UTF-8
            // bytes that protobuf uses for text.
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(str_name, dest);
        }
        // Field 4 comes after the string field, so field numbers are written in ascending order.
        int num_level = obj.level;
        if(num_level != default(int))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num_level, dest);
        }
        // Every cost set is written as its own field-5 sub-message, in list order. A null list
        // writes no field 5 at all.
        var __key_costSets = obj.costSets;
        if(__key_costSets != null) { foreach(var item in __key_costSets)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            // The token from StartSubItem must be passed back to EndSubItem so the nested length
            // covers only this element.
            var token = ProtoWriter.StartSubItem(item, dest);
            Write(item, dest);
            ProtoWriter.EndSubItem(token, dest);
        } }
        // Extension data is appended after all known fields. Unrecognised fields saved by an
        // earlier read are written out again here.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    #pragma warning restore CS0162
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006

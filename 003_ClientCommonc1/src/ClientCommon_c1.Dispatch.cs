/*
 * Assigns integer keys to a fixed set of ClientServerCommon message types and routes protobuf-net
 * writing and reading through a Write or Read method for each type. The base TypeModel asks
 * GetKeyImpl for a type's key, which comes from the knownTypes lookup. It then passes that key to
 * Serialize or Deserialize, where each switch casts the object to the type for that key so the
 * matching overload runs. Both switches must give the same type to every key from 0 to 121, and
 * knownTypes must hand out those same numbers. The color reader at the top is the one Deserialize
 * reaches for key 121; it decodes four float channels and keeps any other field as extension data.
 */
using System;
using global::ProtoBuf.Meta;

    public sealed partial class ClientCommon_c1 : TypeModel
    {
        /// <summary>
        /// Decodes the current message in source into a color and returns it. A non-null obj is
        /// filled in place, and fields missing from the stream keep their existing values. For
        /// example, passing a color holding (1, 1, 1, 1) and reading a message that contains only
        /// field 4 = 0.5 returns the same object holding (1, 1, 1, 0.5). A null obj is replaced by
        /// a new instance when the first field of any number appears, or at the end if the message
        /// has no fields.
        /// </summary>
        private static global::ClientServerCommon.color Read(global::ClientServerCommon.color obj, global::ProtoBuf.ProtoReader source)
        {
            // Holds the tag number of the field most recently read; the loop stops when this
            // becomes zero.
            int fieldNumber;

            // ReadFieldHeader consumes the next tag and returns its field number, or zero once the
            // current message is exhausted. The loop therefore runs once per field present on the
            // wire, in wire order, and that order need not be 1, 2, 3, 4.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                // Only field numbers 1 to 4 are decoded as channels. They must agree with the
                // field numbers used when a color is written; otherwise values land in the wrong
                // channel or fall through to the default branch as unknown data.
                switch (fieldNumber)
                {
                    // Cases 1 to 4 have the same shape and differ only in the channel they set.
                    // Each keeps its own null check, because a case that dropped it would
                    // dereference null whenever its field came first in the message.
                    case 1:
                        {
                            // Creating the object lazily means a caller-supplied obj is never
                            // replaced. NoteObject registers a new instance with the reader before
                            // any field is assigned to it.
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.color(), source);
                            // ReadSingle decodes a 32-bit float, so the (float) cast leaves the
                            // value unchanged. Example: with obj null and a first field numbered 1
                            // holding 0.25, a new color is created and its r becomes 0.25.
                            obj.r = (float) source.ReadSingle();
                            break;
                        }
                    case 2:
                        {
                            // The same lazy creation covers messages where field 2 arrives before
                            // field 1 or where field 1 is absent.
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.color(), source);
                            // Field 2 feeds g. A message holding only field 2 = 0.8 yields a new
                            // color whose g is 0.8, while r, b and a keep the values a freshly
                            // constructed instance starts with.
                            obj.g = (float) source.ReadSingle();
                            break;
                        }
                    case 3:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.color(), source);
                            // Field 3 sets b. If a stream holds field 3 twice, first 0.1 and then
                            // 0.9, b ends at 0.9, because each occurrence simply overwrites the
                            // previous assignment.
                            obj.b = (float) source.ReadSingle();
                            break;
                        }
                    case 4:
                        {
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.color(), source);
                            // Field 4 sets a. Reading 0.2, 0.4, 0.6 and 1.0 as fields 1 to 4 gives
                            // r 0.2, g 0.4, b 0.6 and a 1.0. The result is the same if the fields
                            // arrive in the order 4, 3, 2, 1, since each case assigns
                            // independently.
                            obj.a = (float) source.ReadSingle();
                            break;
                        }

                    // Any other field number, for example 5, is neither rejected nor silently
                    // lost: it goes to AppendExtensionData and is kept on the object's extension
                    // data. Passing obj there compiles only because color is an IExtensible.
                    default:
                        {
                            // The object has to exist before extension data can be attached, so a
                            // message made up only of unrecognised fields still produces a color
                            // to carry them.
                            if (obj == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.color(), source);
                            // AppendExtensionData reads the whole unknown field from source, so
                            // the next loop iteration starts at the following field header.
                            source.AppendExtensionData(obj);
                            break;
                        }
                }
            }

            // A zero-length message never enters the loop. This check ensures that, for a null
            // obj, the caller still gets a new color with its initial values instead of null, and
            // that NoteObject still sees the instance.
            if (obj == null)
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ClientServerCommon.color(), source);
            // Returns either the caller's obj, updated in place, or the instance created above;
            // Deserialize passes it on unchanged as object.
            return obj;
        }

        /// <summary>
        /// Returns the key for a type, which the base model later passes as the key argument of
        /// Serialize and Deserialize. The result is -1 when knownTypes has no entry for the type.
        /// </summary>
        protected override int GetKeyImpl(Type type)
        {
            // Receives the stored key when the lookup succeeds; it is not used on the -1 path.
            int
                value;
            // knownTypes must map each listed type to the number both switches use for it. For
            // example, if color maps to 121 here, case 121 in each switch must handle color; if it
            // mapped to 120 instead, the cast to BreakthroughSetting.StoneAffectAttribute in that
            // case would throw InvalidCastException.
            if (knownTypes
                    .TryGetValue(type, out value))
                return value;
            // -1 matches no case in either switch, so Serialize writes nothing for it and
            // Deserialize returns null.
            return -1;
        }

        /// <summary>
        /// Writes value to dest with the Write overload chosen by key. The cast in each case
        /// selects that overload at compile time, so editing a cast changes which writer runs. If
        /// value's runtime type differs from the type assigned to key, the cast throws
        /// InvalidCastException before anything is written; a key outside 0 to 121 writes nothing
        /// and raises no error.
        /// </summary>
        protected override void Serialize(int key, object value, global::ProtoBuf.ProtoWriter dest)
        {
            // Keys run without gaps from 0 to 121, case for case in the same order as Deserialize.
            // Adding a type takes a case here, a case with the same number there, and a knownTypes
            // entry holding that number.
            switch (key)
            {
                // Key 0 is the only type drawn from TowerConfig; the nested name is spelled out in
                // full so the intended RankShowRule type is the one chosen.
                case 0:
                    {
                        // The cast runs before Write is called, so a mismatched object fails at
                        // this point instead of producing a partly written message.
                        Write((global::ClientServerCommon.TowerConfig.RankShowRule)
                            value, dest);
                        // Each case ends with break because C# does not allow falling through into
                        // the next case; one call writes exactly one object.
                        break;
                    }
                // Keys 1 to 8 cover MeridianConfig, with the outer type first and its nested types
                // after it.
                case 1:
                    {
                        Write((global::ClientServerCommon.MeridianConfig)
                            value, dest);
                        break;
                    }
                case 2:
                    {
                        Write((global::ClientServerCommon.MeridianConfig.MeridianConfigSet)
                            value, dest);
                        break;
                    }
                case 3:
                    {
                        Write((global::ClientServerCommon.MeridianConfig.MeridianConfigSetting)
                            value, dest);
                        break;
                    }
                case 4:
                    {
                        Write((global::ClientServerCommon.MeridianConfig.Meridian)
                            value, dest);
                        break;
                    }
                case 5:
                    {
                        Write((global::ClientServerCommon.MeridianConfig.MeridianGroup)
                            value, dest);
                        break;
                    }
                case 6:
                    {
                        Write((global::ClientServerCommon.MeridianConfig.MeridianSet)
                            value, dest);
                        break;
                    }
                case 7:
                    {
                        Write((global::ClientServerCommon.MeridianConfig.MeridianBuff)
                            value, dest);
                        break;
                    }
                // Key 8 is MeridianConfig.Buff and key 9 is the top-level Buff. The two share a
                // simple name and are told apart only by their qualified names, so neither cast
                // can be shortened.
                case 8:
                    {
                        Write((global::ClientServerCommon.MeridianConfig.Buff)
                            value, dest);
                        break;
                    }
                case 9:
                    {
                        Write((global::ClientServerCommon.Buff)
                            value, dest);
                        break;
                    }
                // Keys 10 to 12 are AvatarAction and its nested Event and Effect types.
                case 10:
                    {
                        Write((global::ClientServerCommon.AvatarAction)
                            value, dest);
                        break;
                    }
                case 11:
                    {
                        Write((global::ClientServerCommon.AvatarAction.Event)
                            value, dest);
                        break;
                    }
                case 12:
                    {
                        Write((global::ClientServerCommon.AvatarAction.Effect)
                            value, dest);
                        break;
                    }
                // Keys 13 and 14 are CombatTurn and its Stage; key 15, ActionConfig, stands alone.
                case 13:
                    {
                        Write((global::ClientServerCommon.CombatTurn)
                            value, dest);
                        break;
                    }
                case 14:
                    {
                        Write((global::ClientServerCommon.CombatTurn.Stage)
                            value, dest);
                        break;
                    }
                case 15:
                    {
                        Write((global::ClientServerCommon.ActionConfig)
                            value, dest);
                        break;
                    }
                // QuestConfig and its Quest take keys 16 and 17, and AssetDescConfig with
                // AssetDesc takes 18 and 19 just below.
                case 16:
                    {
                        Write((global::ClientServerCommon.QuestConfig)
                            value, dest);
                        break;
                    }
                case 17:
                    {
                        Write((global::ClientServerCommon.QuestConfig.Quest)
                            value, dest);
                        break;
                    }
                case 18:
                    {
                        Write((global::ClientServerCommon.AssetDescConfig)
                            value, dest);
                        break;
                    }
                case 19:
                    {
                        Write((global::ClientServerCommon.AssetDescConfig.AssetDesc)
                            value, dest);
                        break;
                    }
                // SceneConfig and Scene use keys 20 and 21. ItemConfig follows at 22, with its
                // Group at 23 and Item at 24.
                case 20:
                    {
                        Write((global::ClientServerCommon.SceneConfig)
                            value, dest);
                        break;
                    }
                case 21:
                    {
                        Write((global::ClientServerCommon.SceneConfig.Scene)
                            value, dest);
                        break;
                    }
                case 22:
                    {
                        Write((global::ClientServerCommon.ItemConfig)
                            value, dest);
                        break;
                    }
                case 23:
                    {
                        Write((global::ClientServerCommon.ItemConfig.Group)
                            value, dest);
                        break;
                    }
                case 24:
                    {
                        Write((global::ClientServerCommon.ItemConfig.Item)
                            value, dest);
                        break;
                    }
                // Keys 25 to 30 are MineConfig and five of its nested types.
                case 25:
                    {
                        Write((global::ClientServerCommon.MineConfig)
                            value, dest);
                        break;
                    }
                case 26:
                    {
                        Write((global::ClientServerCommon.MineConfig.MineSet)
                            value, dest);
                        break;
                    }
                case 27:
                    {
                        Write((global::ClientServerCommon.MineConfig.Mine)
                            value, dest);
                        break;
                    }
                case 28:
                    {
                        Write((global::ClientServerCommon.MineConfig.MineBuffDesc)
                            value, dest);
                        break;
                    }
                case 29:
                    {
                        Write((global::ClientServerCommon.MineConfig.AttrBuff)
                            value, dest);
                        break;
                    }
                case 30:
                    {
                        Write((global::ClientServerCommon.MineConfig.RewardBuff)
                            value, dest);
                        break;
                    }
                // Keys 31 to 56 form the largest block, 26 entries, all GuildConfig or types
                // nested in it.
                case 31:
                    {
                        Write((global::ClientServerCommon.GuildConfig)
                            value, dest);
                        break;
                    }
                case 32:
                    {
                        Write((global::ClientServerCommon.GuildConfig.GuildRoleConfig)
                            value, dest);
                        break;
                    }
                case 33:
                    {
                        Write((global::ClientServerCommon.GuildConfig.Role)
                            value, dest);
                        break;
                    }
                case 34:
                    {
                        Write((global::ClientServerCommon.GuildConfig.GuildBuildingConfig)
                            value, dest);
                        break;
                    }
                case 35:
                    {
                        Write((global::ClientServerCommon.GuildConfig.Building)
                            value, dest);
                        break;
                    }
                case 36:
                    {
                        Write((global::ClientServerCommon.GuildConfig.BuildingLevel)
                            value, dest);
                        break;
                    }
                case 37:
                    {
                        Write((global::ClientServerCommon.GuildConfig.GuildIconConfig)
                            value, dest);
                        break;
                    }
                case 38:
                    {
                        Write((global::ClientServerCommon.GuildConfig.GuildLevelConfig)
                            value, dest);
                        break;
                    }
                case 39:
                    {
                        Write((global::ClientServerCommon.GuildConfig.GuildLevel)
                            value, dest);
                        break;
                    }
                case 40:
                    {
                        Write((global::ClientServerCommon.GuildConfig.GuildTaskConfig)
                            value, dest);
                        break;
                    }
                case 41:
                    {
                        Write((global::ClientServerCommon.GuildConfig.RefreshTaskCost)
                            value, dest);
                        break;
                    }
                case 42:
                    {
                        Write((global::ClientServerCommon.GuildConfig.Task)
                            value, dest);
                        break;
                    }
                case 43:
                    {
                        Write((global::ClientServerCommon.GuildConfig.GuildBattleConfig)
                            value, dest);
                        break;
                    }
                case 44:
                    {
                        Write((global::ClientServerCommon.GuildConfig.ExceedAttackControl)
                            value, dest);
                        break;
                    }
                // GuildConfig.Task at key 42 is qualified through ClientServerCommon, so it cannot
                // bind to any other type named Task.
                case 45:
                    {
                        Write((global::ClientServerCommon.GuildConfig.QuitGuildControl)
                            value, dest);
                        break;
                    }
                case 46:
                    {
                        Write((global::ClientServerCommon.GuildConfig.Requirement)
                            value, dest);
                        break;
                    }
                case 47:
                    {
                        Write((global::ClientServerCommon.GuildConfig.RoleRight)
                            value, dest);
                        break;
                    }
                case 48:
                    {
                        Write((global::ClientServerCommon.GuildConfig.Texture)
                            value, dest);
                        break;
                    }
                case 49:
                    {
                        Write((global::ClientServerCommon.GuildConfig.Layer)
                            value, dest);
                        break;
                    }
                case 50:
                    {
                        Write((global::ClientServerCommon.GuildConfig.RefreshTaskReward)
                            value, dest);
                        break;
                    }
                case 51:
                    {
                        Write((global::ClientServerCommon.GuildConfig.DefendPosition)
                            value, dest);
                        break;
                    }
                case 52:
                    {
                        Write((global::ClientServerCommon.GuildConfig.ExceedAttack)
                            value, dest);
                        break;
                    }
                case 53:
                    {
                        Write((global::ClientServerCommon.GuildConfig.RoleControl)
                            value, dest);
                        break;
                    }
                case 54:
                    {
                        Write((global::ClientServerCommon.GuildConfig.AttackControl)
                            value, dest);
                        break;
                    }
                case 55:
                    {
                        Write((global::ClientServerCommon.GuildConfig.RevengeControl)
                            value, dest);
                        break;
                    }
                case 56:
                    {
                        Write((global::ClientServerCommon.GuildConfig.GuildNews)
                            value, dest);
                        break;
                    }
                // Keys 57 to 63 cover EquipmentConfig; several of its types are nested two levels
                // deep.
                case 57:
                    {
                        Write((global::ClientServerCommon.EquipmentConfig)
                            value, dest);
                        break;
                    }
                case 58:
                    {
                        Write((global::ClientServerCommon.EquipmentConfig.Suite)
                            value, dest);
                        break;
                    }
                // Key 59 reaches Assemble through Suite inside EquipmentConfig; every level of
                // nesting has to appear in the cast.
                case 59:
                    {
                        Write((global::ClientServerCommon.EquipmentConfig.Suite.Assemble)
                            value, dest);
                        break;
                    }
                case 60:
                    {
                        Write((global::ClientServerCommon.EquipmentConfig.Equipment)
                            value, dest);
                        break;
                    }
                // Key 61 is EquipmentAsset nested inside Equipment, the type handled by key 60
                // just above.
                case 61:
                    {
                        Write((global::ClientServerCommon.EquipmentConfig.Equipment.EquipmentAsset)
                            value, dest);
                        break;
                    }
                case 62:
                    {
                        Write((global::ClientServerCommon.EquipmentConfig.StoneSlot)
                            value, dest);
                        break;
                    }
                case 63:
                    {
                        Write((global::ClientServerCommon.EquipmentConfig.EquipScorll)
                            value, dest);
                        break;
                    }
                // UcVipConfig and its Desc use keys 64 and 65.
                case 64:
                    {
                        Write((global::ClientServerCommon.UcVipConfig)
                            value, dest);
                        break;
                    }
                case 65:
                    {
                        Write((global::ClientServerCommon.UcVipConfig.Desc)
                            value, dest);
                        break;
                    }
                // Keys 66 to 84 are PveConfig and its nested types, 19 entries in all.
                case 66:
                    {
                        Write((global::ClientServerCommon.PveConfig)
                            value, dest);
                        break;
                    }
                case 67:
                    {
                        Write((global::ClientServerCommon.PveConfig.GameTutorial)
                            value, dest);
                        break;
                    }
                case 68:
                    {
                        Write((global::ClientServerCommon.PveConfig.NPCGroup)
                            value, dest);
                        break;
                    }
                case 69:
                    {
                        Write((global::ClientServerCommon.PveConfig.PveGroup)
                            value, dest);
                        break;
                    }
                case 70:
                    {
                        Write((global::ClientServerCommon.PveConfig.PveLevel)
                            value, dest);
                        break;
                    }
                case 71:
                    {
                        Write((global::ClientServerCommon.PveConfig.GameReward)
                            value, dest);
                        break;
                    }
                case 72:
                    {
                        Write((global::ClientServerCommon.PveConfig.PrevAddAttributeReward)
                            value, dest);
                        break;
                    }
                case 73:
                    {
                        Write((global::ClientServerCommon.PveConfig.AddAttribute)
                            value, dest);
                        break;
                    }
                case 74:
                    {
                        Write((global::ClientServerCommon.PveConfig.GenNumDifficulty)
                            value, dest);
                        break;
                    }
                case 75:
                    {
                        Write((global::ClientServerCommon.PveConfig.LevelReward)
                            value, dest);
                        break;
                    }
                case 76:
                    {
                        Write((global::ClientServerCommon.PveConfig.RankReward)
                            value, dest);
                        break;
                    }
                case 77:
                    {
                        Write((global::ClientServerCommon.PveConfig.OneKeySweep)
                            value, dest);
                        break;
                    }
                case 78:
                    {
                        Write((global::ClientServerCommon.PveConfig.EventSetting)
                            value, dest);
                        break;
                    }
                case 79:
                    {
                        Write((global::ClientServerCommon.PveConfig.Game)
                            value, dest);
                        break;
                    }
                case 80:
                    {
                        Write((global::ClientServerCommon.PveConfig.GridTutorial)
                            value, dest);
                        break;
                    }
                case 81:
                    {
                        Write((global::ClientServerCommon.PveConfig.GameTutorialAction)
                            value, dest);
                        break;
                    }
                case 82:
                    {
                        Write((global::ClientServerCommon.PveConfig.PveLevelExpression)
                            value, dest);
                        break;
                    }
                case 83:
                    {
                        Write((global::ClientServerCommon.PveConfig.PveNpcActiveSkillLevel)
                            value, dest);
                        break;
                    }
                case 84:
                    {
                        Write((global::ClientServerCommon.PveConfig.PveSetting)
                            value, dest);
                        break;
                    }
                // GoodConfig and two nested types take keys 85 to 87.
                case 85:
                    {
                        Write((global::ClientServerCommon.GoodConfig)
                            value, dest);
                        break;
                    }
                case 86:
                    {
                        Write((global::ClientServerCommon.GoodConfig.Good)
                            value, dest);
                        break;
                    }
                case 87:
                    {
                        Write((global::ClientServerCommon.GoodConfig.AssetGood)
                            value, dest);
                        break;
                    }
                // GameConfig starts at key 88 and its nested types fill keys 89 to 99. Further
                // GameConfig types appear later at 110 to 115 and 117, so a type's key cannot be
                // inferred from its outer type.
                case 88:
                    {
                        Write((global::ClientServerCommon.GameConfig)
                            value, dest);
                        break;
                    }
                case 89:
                    {
                        Write((global::ClientServerCommon.GameConfig.CombatSetting)
                            value, dest);
                        break;
                    }
                case 90:
                    {
                        Write((global::ClientServerCommon.GameConfig.TrainingFactor)
                            value, dest);
                        break;
                    }
                case 91:
                    {
                        Write((global::ClientServerCommon.GameConfig.FriendConfig)
                            value, dest);
                        break;
                    }
                case 92:
                    {
                        Write((global::ClientServerCommon.GameConfig.WorldChatConfig)
                            value, dest);
                        break;
                    }
                case 93:
                    {
                        Write((global::ClientServerCommon.GameConfig.BattleScore)
                            value, dest);
                        break;
                    }
                case 94:
                    {
                        Write((global::ClientServerCommon.GameConfig.RobConfig)
                            value, dest);
                        break;
                    }
                case 95:
                    {
                        Write((global::ClientServerCommon.GameConfig.RecoveryItem)
                            value, dest);
                        break;
                    }
                case 96:
                    {
                        Write((global::ClientServerCommon.GameConfig.RecoveryConfig)
                            value, dest);
                        break;
                    }
                case 97:
                    {
                        Write((global::ClientServerCommon.GameConfig.CombatSkipSetting)
                            value, dest);
                        break;
                    }
                case 98:
                    {
                        Write((global::ClientServerCommon.GameConfig.Setting)
                            value, dest);
                        break;
                    }
                case 99:
                    {
                        Write((global::ClientServerCommon.GameConfig.OfficialSetting)
                            value, dest);
                        break;
                    }
                // Keys 100 to 109 are mostly top-level ClientServerCommon types rather than
                // members of one configuration type.
                case 100:
                    {
                        Write((global::ClientServerCommon.CostSet)
                            value, dest);
                        break;
                    }
                case 101:
                    {
                        Write((global::ClientServerCommon.PropertyModifierSet)
                            value, dest);
                        break;
                    }
                // vector3 at key 102 and vector2 at key 109 are not adjacent, so keys follow no
                // grouping by shape or size.
                case 102:
                    {
                        Write((global::ClientServerCommon.vector3)
                            value, dest);
                        break;
                    }
                case 103:
                    {
                        Write((global::ClientServerCommon.Reward)
                            value, dest);
                        break;
                    }
                case 104:
                    {
                        Write((global::ClientServerCommon.rect)
                            value, dest);
                        break;
                    }
                case 105:
                    {
                        Write((global::ClientServerCommon.Cost)
                            value, dest);
                        break;
                    }
                case 106:
                    {
                        Write((global::ClientServerCommon.BreakthroughSetting)
                            value, dest);
                        break;
                    }
                case 107:
                    {
                        Write((global::ClientServerCommon.GrowthAttribute)
                            value, dest);
                        break;
                    }
                // Key 108 is the only TutorialConfig type, placed among the top-level types
                // instead of in its own block.
                case 108:
                    {
                        Write((global::ClientServerCommon.TutorialConfig.Action)
                            value, dest);
                        break;
                    }
                case 109:
                    {
                        Write((global::ClientServerCommon.vector2)
                            value, dest);
                        break;
                    }
                // GameConfig types resume at key 110 and run through 115.
                case 110:
                    {
                        Write((global::ClientServerCommon.GameConfig.InitAvatarConfig)
                            value, dest);
                        break;
                    }
                case 111:
                    {
                        Write((global::ClientServerCommon.GameConfig.CombatMusic)
                            value, dest);
                        break;
                    }
                case 112:
                    {
                        Write((global::ClientServerCommon.GameConfig.UIShowSetting)
                            value, dest);
                        break;
                    }
                case 113:
                    {
                        Write((global::ClientServerCommon.GameConfig.ContinueCombat)
                            value, dest);
                        break;
                    }
                case 114:
                    {
                        Write((global::ClientServerCommon.GameConfig.WuXiaFengYunContinueLoginReward)
                            value, dest);
                        break;
                    }
                case 115:
                    {
                        Write((global::ClientServerCommon.GameConfig.AndroidEscapeKey)
                            value, dest);
                        break;
                    }
                // Because this file imports System, an unqualified Attribute would resolve to
                // System.Attribute; the global::ClientServerCommon prefix is what selects the game
                // type for key 116.
                case 116:
                    {
                        Write((global::ClientServerCommon.Attribute)
                            value, dest);
                        break;
                    }
                case 117:
                    {
                        Write((global::ClientServerCommon.GameConfig.ChannelSetting)
                            value, dest);
                        break;
                    }
                // PropertyModifier at key 118 sits apart from PropertyModifierSet at key 101, so
                // related types can carry distant keys.
                case 118:
                    {
                        Write((global::ClientServerCommon.PropertyModifier)
                            value, dest);
                        break;
                    }
                // Keys 119 and 120 are nested in BreakthroughSetting, whose outer type uses key
                // 106.
                case 119:
                    {
                        Write((global::ClientServerCommon.BreakthroughSetting.Breakthrough)
                            value, dest);
                        break;
                    }
                case 120:
                    {
                        Write((global::ClientServerCommon.BreakthroughSetting.StoneAffectAttribute)
                            value, dest);
                        break;
                    }
                // Key 121, color, is the highest key in use; its Write overload pairs with the
                // Read overload at the top of this class.
                case 121:
                    {
                        Write((global::ClientServerCommon.color)
                            value, dest);
                        break;
                    }
            }
        }

        /// <summary>
        /// Reads one object of the type for key from source and returns it as object. value is
        /// either an existing instance to fill or null, and it goes straight to the Read overload
        /// chosen by the cast. For key 121 that is the color reader above, which creates a new
        /// color when value is null. A key with no case falls through to the final return of null.
        /// </summary>
        protected override object Deserialize(int key, object value, global::ProtoBuf.ProtoReader source)
        {
            // Case numbers here match those in Serialize one for one. If they diverge, a message
            // written as one type is decoded with another type's field numbers.
            switch (key)
            {
                // Key 0 reads a TowerConfig.RankShowRule; a non-null value of any other type
                // throws InvalidCastException at the cast, before source is touched.
                case 0:
                    {
                        // Each case returns directly, which also leaves the switch, so these cases
                        // need no break.
                        return
                            Read((global::ClientServerCommon.TowerConfig.RankShowRule)
                                value, source);
                    }
                // Keys 1 to 8 read the MeridianConfig types, in the same order as the writer uses
                // for them.
                case 1:
                    {
                        return
                            Read((global::ClientServerCommon.MeridianConfig)
                                value, source);
                    }
                case 2:
                    {
                        return
                            Read((global::ClientServerCommon.MeridianConfig.MeridianConfigSet)
                                value, source);
                    }
                case 3:
                    {
                        return
                            Read((global::ClientServerCommon.MeridianConfig.MeridianConfigSetting)
                                value, source);
                    }
                case 4:
                    {
                        return
                            Read((global::ClientServerCommon.MeridianConfig.Meridian)
                                value, source);
                    }
                case 5:
                    {
                        return
                            Read((global::ClientServerCommon.MeridianConfig.MeridianGroup)
                                value, source);
                    }
                case 6:
                    {
                        return
                            Read((global::ClientServerCommon.MeridianConfig.MeridianSet)
                                value, source);
                    }
                case 7:
                    {
                        return
                            Read((global::ClientServerCommon.MeridianConfig.MeridianBuff)
                                value, source);
                    }
                case 8:
                    {
                        return
                            Read((global::ClientServerCommon.MeridianConfig.Buff)
                                value, source);
                    }
                // Key 9 reads the top-level Buff, not MeridianConfig.Buff at key 8; swapping the
                // two keys in only one switch would break round trips for both types.
                case 9:
                    {
                        return
                            Read((global::ClientServerCommon.Buff)
                                value, source);
                    }
                // Keys 10 to 14 read the AvatarAction and CombatTurn families.
                case 10:
                    {
                        return
                            Read((global::ClientServerCommon.AvatarAction)
                                value, source);
                    }
                case 11:
                    {
                        return
                            Read((global::ClientServerCommon.AvatarAction.Event)
                                value, source);
                    }
                case 12:
                    {
                        return
                            Read((global::ClientServerCommon.AvatarAction.Effect)
                                value, source);
                    }
                case 13:
                    {
                        return
                            Read((global::ClientServerCommon.CombatTurn)
                                value, source);
                    }
                case 14:
                    {
                        return
                            Read((global::ClientServerCommon.CombatTurn.Stage)
                                value, source);
                    }
                case 15:
                    {
                        return
                            Read((global::ClientServerCommon.ActionConfig)
                                value, source);
                    }
                case 16:
                    {
                        return
                            Read((global::ClientServerCommon.QuestConfig)
                                value, source);
                    }
                case 17:
                    {
                        return
                            Read((global::ClientServerCommon.QuestConfig.Quest)
                                value, source);
                    }
                case 18:
                    {
                        return
                            Read((global::ClientServerCommon.AssetDescConfig)
                                value, source);
                    }
                case 19:
                    {
                        return
                            Read((global::ClientServerCommon.AssetDescConfig.AssetDesc)
                                value, source);
                    }
                case 20:
                    {
                        return
                            Read((global::ClientServerCommon.SceneConfig)
                                value, source);
                    }
                case 21:
                    {
                        return
                            Read((global::ClientServerCommon.SceneConfig.Scene)
                                value, source);
                    }
                case 22:
                    {
                        return
                            Read((global::ClientServerCommon.ItemConfig)
                                value, source);
                    }
                case 23:
                    {
                        return
                            Read((global::ClientServerCommon.ItemConfig.Group)
                                value, source);
                    }
                case 24:
                    {
                        return
                            Read((global::ClientServerCommon.ItemConfig.Item)
                                value, source);
                    }
                case 25:
                    {
                        return
                            Read((global::ClientServerCommon.MineConfig)
                                value, source);
                    }
                case 26:
                    {
                        return
                            Read((global::ClientServerCommon.MineConfig.MineSet)
                                value, source);
                    }
                case 27:
                    {
                        return
                            Read((global::ClientServerCommon.MineConfig.Mine)
                                value, source);
                    }
                case 28:
                    {
                        return
                            Read((global::ClientServerCommon.MineConfig.MineBuffDesc)
                                value, source);
                    }
                case 29:
                    {
                        return
                            Read((global::ClientServerCommon.MineConfig.AttrBuff)
                                value, source);
                    }
                case 30:
                    {
                        return
                            Read((global::ClientServerCommon.MineConfig.RewardBuff)
                                value, source);
                    }
                // Keys 31 to 56 read GuildConfig types; the order matches the writer case for
                // case.
                case 31:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig)
                                value, source);
                    }
                case 32:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.GuildRoleConfig)
                                value, source);
                    }
                case 33:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.Role)
                                value, source);
                    }
                case 34:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.GuildBuildingConfig)
                                value, source);
                    }
                case 35:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.Building)
                                value, source);
                    }
                case 36:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.BuildingLevel)
                                value, source);
                    }
                case 37:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.GuildIconConfig)
                                value, source);
                    }
                case 38:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.GuildLevelConfig)
                                value, source);
                    }
                case 39:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.GuildLevel)
                                value, source);
                    }
                case 40:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.GuildTaskConfig)
                                value, source);
                    }
                case 41:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.RefreshTaskCost)
                                value, source);
                    }
                case 42:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.Task)
                                value, source);
                    }
                case 43:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.GuildBattleConfig)
                                value, source);
                    }
                case 44:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.ExceedAttackControl)
                                value, source);
                    }
                case 45:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.QuitGuildControl)
                                value, source);
                    }
                case 46:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.Requirement)
                                value, source);
                    }
                case 47:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.RoleRight)
                                value, source);
                    }
                case 48:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.Texture)
                                value, source);
                    }
                case 49:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.Layer)
                                value, source);
                    }
                case 50:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.RefreshTaskReward)
                                value, source);
                    }
                case 51:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.DefendPosition)
                                value, source);
                    }
                case 52:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.ExceedAttack)
                                value, source);
                    }
                case 53:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.RoleControl)
                                value, source);
                    }
                case 54:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.AttackControl)
                                value, source);
                    }
                case 55:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.RevengeControl)
                                value, source);
                    }
                case 56:
                    {
                        return
                            Read((global::ClientServerCommon.GuildConfig.GuildNews)
                                value, source);
                    }
                // Keys 57 to 63 read EquipmentConfig types, including the two-level nested ones at
                // 59 and 61.
                case 57:
                    {
                        return
                            Read((global::ClientServerCommon.EquipmentConfig)
                                value, source);
                    }
                case 58:
                    {
                        return
                            Read((global::ClientServerCommon.EquipmentConfig.Suite)
                                value, source);
                    }
                case 59:
                    {
                        return
                            Read((global::ClientServerCommon.EquipmentConfig.Suite.Assemble)
                                value, source);
                    }
                case 60:
                    {
                        return
                            Read((global::ClientServerCommon.EquipmentConfig.Equipment)
                                value, source);
                    }
                case 61:
                    {
                        return
                            Read((global::ClientServerCommon.EquipmentConfig.Equipment.EquipmentAsset)
                                value, source);
                    }
                case 62:
                    {
                        return
                            Read((global::ClientServerCommon.EquipmentConfig.StoneSlot)
                                value, source);
                    }
                case 63:
                    {
                        return
                            Read((global::ClientServerCommon.EquipmentConfig.EquipScorll)
                                value, source);
                    }
                case 64:
                    {
                        return
                            Read((global::ClientServerCommon.UcVipConfig)
                                value, source);
                    }
                case 65:
                    {
                        return
                            Read((global::ClientServerCommon.UcVipConfig.Desc)
                                value, source);
                    }
                // Keys 66 to 84 read PveConfig and its nested types.
                case 66:
                    {
                        return
                            Read((global::ClientServerCommon.PveConfig)
                                value, source);
                    }
                case 67:
                    {
                        return
                            Read((global::ClientServerCommon.PveConfig.GameTutorial)
                                value, source);
                    }
                case 68:
                    {
                        return
                            Read((global::ClientServerCommon.PveConfig.NPCGroup)
                                value, source);
                    }
                case 69:
                    {
                        return
                            Read((global::ClientServerCommon.PveConfig.PveGroup)
                                value, source);
                    }
                case 70:
                    {
                        return
                            Read((global::ClientServerCommon.PveConfig.PveLevel)
                                value, source);
                    }
                case 71:
                    {
                        return
                            Read((global::ClientServerCommon.PveConfig.GameReward)
                                value, source);
                    }
                case 72:
                    {
                        return
                            Read((global::ClientServerCommon.PveConfig.PrevAddAttributeReward)
                                value, source);
                    }
                case 73:
                    {
                        return
                            Read((global::ClientServerCommon.PveConfig.AddAttribute)
                                value, source);
                    }
                case 74:
                    {
                        return
                            Read((global::ClientServerCommon.PveConfig.GenNumDifficulty)
                                value, source);
                    }
                case 75:
                    {
                        return
                            Read((global::ClientServerCommon.PveConfig.LevelReward)
                                value, source);
                    }
                case 76:
                    {
                        return
                            Read((global::ClientServerCommon.PveConfig.RankReward)
                                value, source);
                    }
                case 77:
                    {
                        return
                            Read((global::ClientServerCommon.PveConfig.OneKeySweep)
                                value, source);
                    }
                case 78:
                    {
                        return
                            Read((global::ClientServerCommon.PveConfig.EventSetting)
                                value, source);
                    }
                case 79:
                    {
                        return
                            Read((global::ClientServerCommon.PveConfig.Game)
                                value, source);
                    }
                case 80:
                    {
                        return
                            Read((global::ClientServerCommon.PveConfig.GridTutorial)
                                value, source);
                    }
                case 81:
                    {
                        return
                            Read((global::ClientServerCommon.PveConfig.GameTutorialAction)
                                value, source);
                    }
                case 82:
                    {
                        return
                            Read((global::ClientServerCommon.PveConfig.PveLevelExpression)
                                value, source);
                    }
                case 83:
                    {
                        return
                            Read((global::ClientServerCommon.PveConfig.PveNpcActiveSkillLevel)
                                value, source);
                    }
                case 84:
                    {
                        return
                            Read((global::ClientServerCommon.PveConfig.PveSetting)
                                value, source);
                    }
                case 85:
                    {
                        return
                            Read((global::ClientServerCommon.GoodConfig)
                                value, source);
                    }
                case 86:
                    {
                        return
                            Read((global::ClientServerCommon.GoodConfig.Good)
                                value, source);
                    }
                case 87:
                    {
                        return
                            Read((global::ClientServerCommon.GoodConfig.AssetGood)
                                value, source);
                    }
                // Keys 88 to 99 read GameConfig types; the remaining GameConfig keys come after
                // the top-level block.
                case 88:
                    {
                        return
                            Read((global::ClientServerCommon.GameConfig)
                                value, source);
                    }
                case 89:
                    {
                        return
                            Read((global::ClientServerCommon.GameConfig.CombatSetting)
                                value, source);
                    }
                case 90:
                    {
                        return
                            Read((global::ClientServerCommon.GameConfig.TrainingFactor)
                                value, source);
                    }
                case 91:
                    {
                        return
                            Read((global::ClientServerCommon.GameConfig.FriendConfig)
                                value, source);
                    }
                case 92:
                    {
                        return
                            Read((global::ClientServerCommon.GameConfig.WorldChatConfig)
                                value, source);
                    }
                case 93:
                    {
                        return
                            Read((global::ClientServerCommon.GameConfig.BattleScore)
                                value, source);
                    }
                case 94:
                    {
                        return
                            Read((global::ClientServerCommon.GameConfig.RobConfig)
                                value, source);
                    }
                case 95:
                    {
                        return
                            Read((global::ClientServerCommon.GameConfig.RecoveryItem)
                                value, source);
                    }
                case 96:
                    {
                        return
                            Read((global::ClientServerCommon.GameConfig.RecoveryConfig)
                                value, source);
                    }
                case 97:
                    {
                        return
                            Read((global::ClientServerCommon.GameConfig.CombatSkipSetting)
                                value, source);
                    }
                case 98:
                    {
                        return
                            Read((global::ClientServerCommon.GameConfig.Setting)
                                value, source);
                    }
                case 99:
                    {
                        return
                            Read((global::ClientServerCommon.GameConfig.OfficialSetting)
                                value, source);
                    }
                // Keys 100 to 109 read the mostly top-level shared types.
                case 100:
                    {
                        return
                            Read((global::ClientServerCommon.CostSet)
                                value, source);
                    }
                case 101:
                    {
                        return
                            Read((global::ClientServerCommon.PropertyModifierSet)
                                value, source);
                    }
                case 102:
                    {
                        return
                            Read((global::ClientServerCommon.vector3)
                                value, source);
                    }
                case 103:
                    {
                        return
                            Read((global::ClientServerCommon.Reward)
                                value, source);
                    }
                case 104:
                    {
                        return
                            Read((global::ClientServerCommon.rect)
                                value, source);
                    }
                case 105:
                    {
                        return
                            Read((global::ClientServerCommon.Cost)
                                value, source);
                    }
                case 106:
                    {
                        return
                            Read((global::ClientServerCommon.BreakthroughSetting)
                                value, source);
                    }
                case 107:
                    {
                        return
                            Read((global::ClientServerCommon.GrowthAttribute)
                                value, source);
                    }
                // TutorialConfig.Action at key 108 needs its qualified name here as well, for the
                // same reason as in Serialize.
                case 108:
                    {
                        return
                            Read((global::ClientServerCommon.TutorialConfig.Action)
                                value, source);
                    }
                case 109:
                    {
                        return
                            Read((global::ClientServerCommon.vector2)
                                value, source);
                    }
                // Keys 110 to 115 read the second run of GameConfig types.
                case 110:
                    {
                        return
                            Read((global::ClientServerCommon.GameConfig.InitAvatarConfig)
                                value, source);
                    }
                case 111:
                    {
                        return
                            Read((global::ClientServerCommon.GameConfig.CombatMusic)
                                value, source);
                    }
                case 112:
                    {
                        return
                            Read((global::ClientServerCommon.GameConfig.UIShowSetting)
                                value, source);
                    }
                case 113:
                    {
                        return
                            Read((global::ClientServerCommon.GameConfig.ContinueCombat)
                                value, source);
                    }
                case 114:
                    {
                        return
                            Read((global::ClientServerCommon.GameConfig.WuXiaFengYunContinueLoginReward)
                                value, source);
                    }
                case 115:
                    {
                        return
                            Read((global::ClientServerCommon.GameConfig.AndroidEscapeKey)
                                value, source);
                    }
                // Key 116 reads ClientServerCommon.Attribute; the qualified name keeps
                // System.Attribute from being chosen.
                case 116:
                    {
                        return
                            Read((global::ClientServerCommon.Attribute)
                                value, source);
                    }
                case 117:
                    {
                        return
                            Read((global::ClientServerCommon.GameConfig.ChannelSetting)
                                value, source);
                    }
                case 118:
                    {
                        return
                            Read((global::ClientServerCommon.PropertyModifier)
                                value, source);
                    }
                // Keys 119 and 120 read the types nested in BreakthroughSetting.
                case 119:
                    {
                        return
                            Read((global::ClientServerCommon.BreakthroughSetting.Breakthrough)
                                value, source);
                    }
                case 120:
                    {
                        return
                            Read((global::ClientServerCommon.BreakthroughSetting.StoneAffectAttribute)
                                value, source);
                    }
                // Key 121 reaches the color reader defined at the top of this class. For example,
                // with value null and a message holding fields 1 to 3 only, it returns a new color
                // with r, g and b set and a left at its initial value.
                case 121:
                    {
                        return
                            Read((global::ClientServerCommon.color)
                                value, source);
                    }
            }

            // This point is reached only for keys outside 0 to 121, such as the -1 that GetKeyImpl
            // returns for an unlisted type, so the caller gets null instead of an exception.
            return null;
        }
    }

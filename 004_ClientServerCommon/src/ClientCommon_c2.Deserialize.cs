/*
 * Turns protobuf-net's integer type key into a call to the matching strongly typed Read overload,
 * so one virtual entry point on the TypeModel base can deserialize any of this model's 75 message
 * types. The base model supplies the key, the object to fill (which may be null when there is
 * nothing to merge into) and the ProtoReader positioned on the data. Each case casts the untyped
 * value to its own type and returns whatever that Read produces. Keys run from 0 to 74 with no
 * gaps, and any other key yields null.
 */
using System;

public sealed partial class ClientCommon_c2 : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Both the result and the incoming value are typed as object, so callers must cast the
    /// returned instance back to the type the key stands for.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source)
    {
        // A value whose runtime type differs from the one named in its case makes the cast throw
        // InvalidCastException, so the key and the object must describe the same type.
        switch (key)
        {
            // The default label can sit first without changing behaviour, because C# matches the
            // constant cases regardless of their order.
            default:
                // Returning null rather than throwing leaves the base model to decide how an
                // unknown key is handled.
                return null;
            // Keys 0 to 8 are types nested in GameConfig; throughout the switch a container type
            // is followed by the types nested in it.
            case 0:
                return Read((ClientServerCommon.GameConfig.ChannelSetting)value, source);
            case 1:
                return Read((ClientServerCommon.GameConfig.InitAvatarConfig)value, source);
            case 2:
                return Read((ClientServerCommon.GameConfig.CombatMusic)value, source);
            case 3:
                return Read((ClientServerCommon.GameConfig.UIShowSetting)value, source);
            case 4:
                return Read((ClientServerCommon.GameConfig.Exchange)value, source);
            case 5:
                return Read((ClientServerCommon.GameConfig.ExchangeReward)value, source);
            case 6:
                return Read((ClientServerCommon.GameConfig.ContinueCombat)value, source);
            case 7:
                return Read((ClientServerCommon.GameConfig.WuXiaFengYunContinueLoginReward)value, source);
            case 8:
                return Read((ClientServerCommon.GameConfig.AndroidEscapeKey)value, source);
            // MonthCardConfig takes key 9 and its nested MonthCard takes key 10.
            case 9:
                return Read((ClientServerCommon.MonthCardConfig)value, source);
            case 10:
                return Read((ClientServerCommon.MonthCardConfig.MonthCard)value, source);
            case 11:
                return Read((ClientServerCommon.ArenaConfig)value, source);
            case 12:
                return Read((ClientServerCommon.ArenaConfig.RankSetting)value, source);
            case 13:
                return Read((ClientServerCommon.LocalNotificationConfig)value, source);
            case 14:
                return Read((ClientServerCommon.LocalNotificationConfig.Notification)value, source);
            // Keys 15 to 18 cover the small geometry and colour types, and they share the same
            // cast-and-read pattern as the larger config types.
            case 15:
                return Read((ClientServerCommon.vector3)value, source);
            case 16:
                return Read((ClientServerCommon.vector2)value, source);
            case 17:
                return Read((ClientServerCommon.color)value, source);
            case 18:
                return Read((ClientServerCommon.rect)value, source);
            // Keys 19 to 24 are top-level types with no nested entries, so each one occupies a
            // single key.
            case 19:
                return Read((ClientServerCommon.Attribute)value, source);
            case 20:
                return Read((ClientServerCommon.GrowthAttribute)value, source);
            case 21:
                return Read((ClientServerCommon.Condition)value, source);
            case 22:
                return Read((ClientServerCommon.CostSet)value, source);
            case 23:
                return Read((ClientServerCommon.Cost)value, source);
            case 24:
                return Read((ClientServerCommon.Reward)value, source);
            // RewardSet, RewardGroup, RewardTypeCount and CycleRewardSet take keys 30 to 33.
            // Reward itself is key 24, so related types are not always numbered next to each
            // other.
            case 25:
                return Read((ClientServerCommon.BreakthroughSetting)value, source);
            case 26:
                return Read((ClientServerCommon.BreakthroughSetting.Breakthrough)value, source);
            case 27:
                return Read((ClientServerCommon.BreakthroughSetting.StoneAffectAttribute)value, source);
            case 28:
                return Read((ClientServerCommon.PropertyModifier)value, source);
            case 29:
                return Read((ClientServerCommon.PropertyModifierSet)value, source);
            case 30:
                return Read((ClientServerCommon.RewardSet)value, source);
            case 31:
                return Read((ClientServerCommon.RewardGroup)value, source);
            case 32:
                return Read((ClientServerCommon.RewardTypeCount)value, source);
            case 33:
                return Read((ClientServerCommon.CycleRewardSet)value, source);
            // MysteryShopConfig at key 34 is followed by its three nested types at keys 35 to 37.
            case 34:
                return Read((ClientServerCommon.MysteryShopConfig)value, source);
            case 35:
                return Read((ClientServerCommon.MysteryShopConfig.MysteryGood)value, source);
            case 36:
                return Read((ClientServerCommon.MysteryShopConfig.ShopConfig)value, source);
            case 37:
                return Read((ClientServerCommon.MysteryShopConfig.MysteryGoodSet)value, source);
            case 38:
                return Read((ClientServerCommon.LevelConfig)value, source);
            case 39:
                return Read((ClientServerCommon.LevelConfig.Level)value, source);
            case 40:
                return Read((ClientServerCommon.LevelConfig.PlayerLevel)value, source);
            case 41:
                return Read((ClientServerCommon.LevelConfig.GiveMeFiveConfig)value, source);
            // UrlSetting is nested two levels deep inside LevelConfig.GiveMeFiveConfig but still
            // gets its own flat key, 42, because nesting plays no part in the numbering.
            case 42:
                return Read((ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting)value, source);
            // Keys 43 and 44 cover ClientManifest and its FileInfo entries.
            case 43:
                return Read((ClientServerCommon.ClientManifest)value, source);
            case 44:
                return Read((ClientServerCommon.ClientManifest.FileInfo)value, source);
            // CampaignConfig at key 45 is followed by six nested types at keys 46 to 51.
            case 45:
                return Read((ClientServerCommon.CampaignConfig)value, source);
            case 46:
                return Read((ClientServerCommon.CampaignConfig.Zone)value, source);
            case 47:
                return Read((ClientServerCommon.CampaignConfig.ActivityZone)value, source);
            case 48:
                return Read((ClientServerCommon.CampaignConfig.DungeonDifficulty)value, source);
            case 49:
                return Read((ClientServerCommon.CampaignConfig.Dungeon)value, source);
            case 50:
                return Read((ClientServerCommon.CampaignConfig.StageDialogue)value, source);
            case 51:
                return Read((ClientServerCommon.CampaignConfig.RewardDesc)value, source);
            // AnimationConfig and its Avatar, Animation and Event types use keys 52 to 55.
            case 52:
                return Read((ClientServerCommon.AnimationConfig)value, source);
            case 53:
                return Read((ClientServerCommon.AnimationConfig.Avatar)value, source);
            case 54:
                return Read((ClientServerCommon.AnimationConfig.Animation)value, source);
            case 55:
                return Read((ClientServerCommon.AnimationConfig.Event)value, source);
            case 56:
                return Read((ClientServerCommon.ClientConfig)value, source);
            // VipConfig at key 57 is followed by its four nested types at keys 58 to 61.
            case 57:
                return Read((ClientServerCommon.VipConfig)value, source);
            case 58:
                return Read((ClientServerCommon.VipConfig.Vip)value, source);
            case 59:
                return Read((ClientServerCommon.VipConfig.Privilege)value, source);
            case 60:
                return Read((ClientServerCommon.VipConfig.VipLimitCount)value, source);
            case 61:
                return Read((ClientServerCommon.VipConfig.VipLotteryCount)value, source);
            case 62:
                return Read((ClientServerCommon.AppleGoodConfig)value, source);
            case 63:
                return Read((ClientServerCommon.AppleGoodConfig.AppleGood)value, source);
            case 64:
                return Read((ClientServerCommon.LevelRewardConfig)value, source);
            case 65:
                return Read((ClientServerCommon.LevelRewardConfig.UpgradeReward)value, source);
            // TavernConfig uses keys 66 to 69, including its integration welfare level types.
            case 66:
                return Read((ClientServerCommon.TavernConfig)value, source);
            case 67:
                return Read((ClientServerCommon.TavernConfig.Tavern)value, source);
            case 68:
                return Read((ClientServerCommon.TavernConfig.IntegrationWelfareLevel)value, source);
            case 69:
                return Read((ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem)value, source);
            case 70:
                return Read((ClientServerCommon.DailySignInConfig)value, source);
            case 71:
                return Read((ClientServerCommon.DailySignInConfig.StepReward)value, source);
            case 72:
                return Read((ClientServerCommon.StartServerRewardConfig)value, source);
            case 73:
                return Read((ClientServerCommon.StartServerRewardConfig.StartServerReward)value, source);
            // Key 74 is the highest. Giving an existing case a different number makes data read
            // under the old key go to another type's cast, which throws, so a new type should take
            // the next free key in its own case.
            case 74:
                return Read((ClientServerCommon.Requirement)value, source);
        }
    }
}

/*
 * Routes ClientCommon_c2's protobuf-net TypeModel serialization by type key: GetKeyImpl maps a
 * Type to its knownTypes key, and Serialize switches on that key, casts the value to the type set
 * at that number and calls Write. These key numbers are separate from ClientCommon_c's, so one
 * number names different types in the two models: 0 is TutorialConfig there and
 * GameConfig.ChannelSetting here. Keys with no case, and types without a Write of their own, go to
 * ProtoFallback. Each case must match the type that knownTypes gives that key, because a mismatch
 * makes the cast throw InvalidCastException.
 */
using System;
using ProtoBuf;

public sealed partial class ClientCommon_c2 : ProtoBuf.Meta.TypeModel
{
	protected override int GetKeyImpl(Type type)
	{
		int key;
		// -1 when the type has no entry in knownTypes.
		return knownTypes.TryGetValue(type, out key) ? key : -1;
	}

	// Types without a Write of their own are handed on to the runtime model.
	protected override void Serialize(int key, object value, ProtoWriter dest)
	{
		switch (key)
		{
			// Keys 0 to 8 are nested types of GameConfig; GameConfig itself has no case in this
			// switch and takes the default branch.
			case 0:
				Write((ClientServerCommon.GameConfig.ChannelSetting)value, dest); break;
			case 1:
				Write((ClientServerCommon.GameConfig.InitAvatarConfig)value, dest); break;
			case 2:
				Write((ClientServerCommon.GameConfig.CombatMusic)value, dest); break;
			case 3:
				Write((ClientServerCommon.GameConfig.UIShowSetting)value, dest); break;
			case 4:
				Write((ClientServerCommon.GameConfig.Exchange)value, dest); break;
			case 5:
				Write((ClientServerCommon.GameConfig.ExchangeReward)value, dest); break;
			case 6:
				Write((ClientServerCommon.GameConfig.ContinueCombat)value, dest); break;
			case 7:
				Write((ClientServerCommon.GameConfig.WuXiaFengYunContinueLoginReward)value, dest); break;
			case 8:
				Write((ClientServerCommon.GameConfig.AndroidEscapeKey)value, dest); break;
			// Keys 9 and 10 are the month card config and its card entry.
			case 9:
				Write((ClientServerCommon.MonthCardConfig)value, dest); break;
			case 10:
				Write((ClientServerCommon.MonthCardConfig.MonthCard)value, dest); break;
			case 11:
				Write((ClientServerCommon.ArenaConfig)value, dest); break;
			case 12:
				Write((ClientServerCommon.ArenaConfig.RankSetting)value, dest); break;
			case 13:
				Write((ClientServerCommon.LocalNotificationConfig)value, dest); break;
			case 14:
				Write((ClientServerCommon.LocalNotificationConfig.Notification)value, dest); break;
			// Keys 15 to 18 are the small value contracts vector3, vector2, color and rect, which
			// other configs carry as members.
			case 15:
				Write((ClientServerCommon.vector3)value, dest); break;
			case 16:
				Write((ClientServerCommon.vector2)value, dest); break;
			case 17:
				Write((ClientServerCommon.color)value, dest); break;
			case 18:
				Write((ClientServerCommon.rect)value, dest); break;
			// Keys 19 to 33 are shared building blocks such as attributes, conditions, costs,
			// rewards and modifiers, listed apart from any one config.
			case 19:
				Write((ClientServerCommon.Attribute)value, dest); break;
			case 20:
				Write((ClientServerCommon.GrowthAttribute)value, dest); break;
			case 21:
				Write((ClientServerCommon.Condition)value, dest); break;
			case 22:
				Write((ClientServerCommon.CostSet)value, dest); break;
			case 23:
				Write((ClientServerCommon.Cost)value, dest); break;
			case 24:
				Write((ClientServerCommon.Reward)value, dest); break;
			// Keys 25 to 27 are BreakthroughSetting and two of its nested types.
			case 25:
				Write((ClientServerCommon.BreakthroughSetting)value, dest); break;
			case 26:
				Write((ClientServerCommon.BreakthroughSetting.Breakthrough)value, dest); break;
			case 27:
				Write((ClientServerCommon.BreakthroughSetting.StoneAffectAttribute)value, dest); break;
			case 28:
				Write((ClientServerCommon.PropertyModifier)value, dest); break;
			case 29:
				Write((ClientServerCommon.PropertyModifierSet)value, dest); break;
			case 30:
				Write((ClientServerCommon.RewardSet)value, dest); break;
			case 31:
				Write((ClientServerCommon.RewardGroup)value, dest); break;
			case 32:
				Write((ClientServerCommon.RewardTypeCount)value, dest); break;
			case 33:
				Write((ClientServerCommon.CycleRewardSet)value, dest); break;
			// Keys 34 to 37 are MysteryShopConfig and three of its nested types.
			case 34:
				Write((ClientServerCommon.MysteryShopConfig)value, dest); break;
			case 35:
				Write((ClientServerCommon.MysteryShopConfig.MysteryGood)value, dest); break;
			case 36:
				Write((ClientServerCommon.MysteryShopConfig.ShopConfig)value, dest); break;
			case 37:
				Write((ClientServerCommon.MysteryShopConfig.MysteryGoodSet)value, dest); break;
			// Keys 38 to 42 are LevelConfig and its nested types, including the doubly nested
			// GiveMeFiveConfig.UrlSetting.
			case 38:
				Write((ClientServerCommon.LevelConfig)value, dest); break;
			case 39:
				Write((ClientServerCommon.LevelConfig.Level)value, dest); break;
			case 40:
				Write((ClientServerCommon.LevelConfig.PlayerLevel)value, dest); break;
			case 41:
				Write((ClientServerCommon.LevelConfig.GiveMeFiveConfig)value, dest); break;
			case 42:
				Write((ClientServerCommon.LevelConfig.GiveMeFiveConfig.UrlSetting)value, dest); break;
			case 43:
				Write((ClientServerCommon.ClientManifest)value, dest); break;
			case 44:
				Write((ClientServerCommon.ClientManifest.FileInfo)value, dest); break;
			// Keys 45 to 51 are CampaignConfig and six of its nested types.
			case 45:
				Write((ClientServerCommon.CampaignConfig)value, dest); break;
			case 46:
				Write((ClientServerCommon.CampaignConfig.Zone)value, dest); break;
			case 47:
				Write((ClientServerCommon.CampaignConfig.ActivityZone)value, dest); break;
			case 48:
				Write((ClientServerCommon.CampaignConfig.DungeonDifficulty)value, dest); break;
			case 49:
				Write((ClientServerCommon.CampaignConfig.Dungeon)value, dest); break;
			case 50:
				Write((ClientServerCommon.CampaignConfig.StageDialogue)value, dest); break;
			case 51:
				Write((ClientServerCommon.CampaignConfig.RewardDesc)value, dest); break;
			case 52:
				Write((ClientServerCommon.AnimationConfig)value, dest); break;
			case 53:
				Write((ClientServerCommon.AnimationConfig.Avatar)value, dest); break;
			case 54:
				Write((ClientServerCommon.AnimationConfig.Animation)value, dest); break;
			case 55:
				Write((ClientServerCommon.AnimationConfig.Event)value, dest); break;
			case 56:
				Write((ClientServerCommon.ClientConfig)value, dest); break;
			// Keys 57 to 61 are VipConfig and all four of its nested contracts, so every type
			// inside a VipConfig has a case here.
			case 57:
				Write((ClientServerCommon.VipConfig)value, dest); break;
			case 58:
				Write((ClientServerCommon.VipConfig.Vip)value, dest); break;
			case 59:
				Write((ClientServerCommon.VipConfig.Privilege)value, dest); break;
			case 60:
				Write((ClientServerCommon.VipConfig.VipLimitCount)value, dest); break;
			case 61:
				Write((ClientServerCommon.VipConfig.VipLotteryCount)value, dest); break;
			case 62:
				Write((ClientServerCommon.AppleGoodConfig)value, dest); break;
			case 63:
				Write((ClientServerCommon.AppleGoodConfig.AppleGood)value, dest); break;
			case 64:
				Write((ClientServerCommon.LevelRewardConfig)value, dest); break;
			case 65:
				Write((ClientServerCommon.LevelRewardConfig.UpgradeReward)value, dest); break;
			// Keys 66 to 69 are TavernConfig and three of its nested types.
			case 66:
				Write((ClientServerCommon.TavernConfig)value, dest); break;
			case 67:
				Write((ClientServerCommon.TavernConfig.Tavern)value, dest); break;
			case 68:
				Write((ClientServerCommon.TavernConfig.IntegrationWelfareLevel)value, dest); break;
			case 69:
				Write((ClientServerCommon.TavernConfig.IntegrationWelfareLevelItem)value, dest); break;
			// Key 70 is the last case; any other key takes the default branch.
			case 70:
				Write((ClientServerCommon.DailySignInConfig)value, dest); break;
			// Passes the value as object, so the object overload below sends it to ProtoFallback.
			default:
				Write(value, dest); break;
		}
	}

	/// <summary>
	/// Taking object makes this the overload for the default branch and for any cast type without a
	/// more specific Write.
	/// </summary>
	private static void Write(object obj, ProtoWriter dest)
	{
		ClientServerCommon.ProtoFallback.Write(obj, dest);
	}

	/// <summary>
	/// The T at the call site fixes both the Type handed to ProtoFallback and the cast of the value
	/// it returns.
	/// </summary>
	private static T Read<T>(T obj, ProtoReader source)
	{
		return (T)ClientServerCommon.ProtoFallback.Read(obj, typeof(T), source);
	}
}

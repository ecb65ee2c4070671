using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using ClientServerCommon;
using WeldaNix.ClientClass;

namespace GameCore
{
    /// <summary>
    /// Numbers worked out from configs: experience steps, worth, and the mine and guild battle bonuses.
    /// </summary>
    public static class AvatarStats
    {
        // The experience that takes the avatar from its level to the next.
        public static int GetAvatarMaxExp(Avatar avatar)
        {
            return ConfigDatabase.DefaultCfg.LevelConfig.levels[avatar.LevelAttrib.Level - 1].avatarExp;
        }

        // All the experience the avatar has gathered, which it gives when spent on another.
        public static int GetAvatarExpItemExp(Avatar avatar)
        {
            int exp = avatar.LevelAttrib.Experience;
            for (int level = 1; level < avatar.LevelAttrib.Level; level++)
                exp += ConfigDatabase.DefaultCfg.LevelConfig.levels[level - 1].avatarExp;
            return exp;
        }

        // The money to spend these avatars as experience, by each one's level.
        public static int GetAvatarExpItemGameMoneyNeeded(List<Avatar> avatars)
        {
            int money = 0;
            foreach (Avatar avatar in avatars)
                money += ConfigDatabase.DefaultCfg.LevelConfig.levels[avatar.LevelAttrib.Level - 1].avatarUpgradeMoney;
            return money;
        }

        public static int GetTotalWorth(Avatar avatar)
        {
            return GetTotalWorth(SysLocalDataBase.LocalDataBase.LocalPlayer, avatar);
        }

        // The sum of the avatar's attributes.
        public static int GetTotalWorth(Player player, Avatar avatar)
        {
            double worth = 0;
            foreach (AttributeCalculator.Attribute attribute in AttributeSource.CalculateAvatarAttributeValue(avatar, player))
                worth += attribute.value;
            return AngleMath.RoundToInt(worth);
        }

        // The sum of what the skill adds at its level.
        public static int GetSkillWorth(Skill skill)
        {
            double worth = 0;
            PropertyModifierSet set = ConfigDatabase.DefaultCfg.ActionConfig.GetModifierSetByIdAndLevel(skill.ResourceId, skill.LevelAttrib.Level);
            if (set != null)
                foreach (PropertyModifier modifier in set.modifiers)
                    worth += modifier.attributeValue;
            return AngleMath.RoundToInt(worth);
        }

        // The percentage a helping friend of this score adds, by the mine config's formula.
        public static double GetMineAddition(int friendScore)
        {
            return Evaluate(ConfigDatabase.DefaultCfg.MineConfig.friendAddBuff_Expression, friendScore);
        }

        // The owner's attribute buff: it falls by deltaDecrease each hour held, down to minAttrBuff.
        public static double GetMineBuffAttr(MineInfo mine)
        {
            MineConfig.AttrBuff buff = ConfigDatabase.DefaultCfg.MineConfig.GetMineById(mine.MineId).attrBuff;
            double hours = (mine.Time - mine.LastOccupyTime) / 3600000.0;
            return Math.Max(buff.minAttrBuff, buff.initBuff - buff.deltaDecrease * hours);
        }

        // The guild money won by conquering a guild, by the guild battle config's formula.
        public static double CalcuteGuildFightConquerReward(long targetGuildMoney, int selfGuildLevel, int targetGuildLevel)
        {
            return Evaluate(ConfigDatabase.DefaultCfg.GuildConfig.guildBattleConfig.conquerReward_Expression, targetGuildMoney, selfGuildLevel, targetGuildLevel);
        }

        // A config formula with {0}, {1}… standing for the values.
        private static double Evaluate(string expression, params object[] values)
        {
            return Convert.ToDouble(new DataTable().Compute(string.Format(CultureInfo.InvariantCulture, expression, values), null), CultureInfo.InvariantCulture);
        }
    }
}

using System.Collections.Generic;
using ClientServerCommon;
using WeldaNix.ClientClass;

namespace GameCore
{
    /// <summary>
    /// A player's avatars as the screens group them (all, line-up, cheering), their gear, and their
    /// attributes worked out by the config's attribute calculator.
    /// </summary>
    public static class AttributeSource
    {
        // The avatars the player fields: those on the line-up.
        public static List<Avatar> GetPlayerAvatarList(Player player)
        {
            return GetLineUpAvatarsList(player);
        }

        public static int GetPlayerAvatarCount(Player player)
        {
            return GetLineUpAvatarsList(player).Count;
        }

        public static List<Avatar> GetLineUpAvatarsList(Player player)
        {
            List<Avatar> avatars = new List<Avatar>();
            foreach (Avatar avatar in player.Avatars)
                if (AttributeTextHelper.IsEquiped(avatar))
                    avatars.Add(avatar);
            return avatars;
        }

        public static List<int> GetLineUpAvatarResIds(Player player)
        {
            List<int> ids = new List<int>();
            foreach (Avatar avatar in GetLineUpAvatarsList(player))
                ids.Add(avatar.ResourceId);
            return ids;
        }

        public static List<Avatar> GetCheerAvatars(Player player)
        {
            List<Avatar> avatars = new List<Avatar>();
            foreach (Avatar avatar in player.Avatars)
                if (AttributeTextHelper.IsEncourage(avatar))
                    avatars.Add(avatar);
            return avatars;
        }

        // The cheering avatars by cheer position.
        public static Dictionary<int, Avatar> GetCheerAvatarList(Player player)
        {
            Dictionary<int, Avatar> avatars = new Dictionary<int, Avatar>();
            foreach (Avatar avatar in GetCheerAvatars(player))
                avatars[avatar.CheerPosition] = avatar;
            return avatars;
        }

        // Resource ids of the avatars on the line-up and cheering, which combinations look for.
        public static List<int> GetGlobalAvatarCondition(Player player)
        {
            List<int> ids = GetLineUpAvatarResIds(player);
            foreach (Avatar avatar in GetCheerAvatars(player))
                ids.Add(avatar.ResourceId);
            return ids;
        }

        // What the cheering avatars add to the line-up, by attribute type.
        public static Dictionary<int, double> GetCheeredAttribute(Player player)
        {
            return ConfigDatabase.DefaultCfg.AttributeCalculator.GetAssistantsAttributesBonus(GetCalculatorAvatars(GetCheerAvatars(player), player));
        }

        // The avatar, its equipment and skills as the attribute calculator takes them.
        public static AttributeCalculator.Avatar GetAvatarAttribute(Avatar avatar, Player player)
        {
            AttributeCalculator.Avatar result = new AttributeCalculator.Avatar(avatar.ResourceId, avatar.LevelAttrib.Level, avatar.BreakthoughtLevel, avatar.CheerPosition);
            foreach (Equipment equipment in player.Equipments)
                if (equipment.AvatarGUID == avatar.Guid)
                    result.equipments.Add(new AttributeCalculator.Equipment(equipment.ResourceId, equipment.LevelAttrib.Level, equipment.BreakthoughtLevel,
                        ConfigDatabase.DefaultCfg.EquipmentConfig.GetEquipmentById(equipment.ResourceId).qualityLevel, new List<AttributeCalculator.Attribute>()));
            foreach (Skill skill in player.Skills)
                if (skill.AvatarGUID == avatar.Guid)
                    result.skills.Add(new AttributeCalculator.Skill(skill.ResourceId, skill.LevelAttrib.Level));
            return result;
        }

        /// <summary>
        /// The avatar's attributes; on the line-up the cheering avatars and the combinations count too,
        /// and the friend and mine bonuses where given.
        /// </summary>
        public static List<AttributeCalculator.Attribute> CalculateAvatarAttributeValue(Avatar avatar, Player player, PropertyModifierSet friendModifierSet = null, PropertyModifierSet mineModifierSet = null)
        {
            bool lineUp = AttributeTextHelper.IsEquiped(avatar);
            return ConfigDatabase.DefaultCfg.AttributeCalculator.CalculateAvatarAttributes(GetAvatarAttribute(avatar, player),
                lineUp ? GetCalculatorAvatars(GetCheerAvatars(player), player) : null, lineUp ? GetGlobalAvatarCondition(player) : null, friendModifierSet, mineModifierSet);
        }

        public static bool IsAssembleActive(AvatarConfig.AssembleSetting setting, Avatar avatar, Player player)
        {
            return ConfigDatabase.DefaultCfg.AttributeCalculator.CheckAvatarAssemble(setting, GetAvatarAttribute(avatar, player), GetGlobalAvatarCondition(player));
        }

        // The avatar's equipment of this equipment type, or null.
        public static Equipment GetAvatarEquipment(Player player, Avatar avatar, int type)
        {
            foreach (Equipment equipment in player.Equipments)
                if (equipment.AvatarGUID == avatar.Guid && ConfigDatabase.DefaultCfg.EquipmentConfig.GetEquipmentById(equipment.ResourceId).type == type)
                    return equipment;
            return null;
        }

        // The avatar's skills of this skill type.
        public static List<Skill> GetAvatarSkills(Player player, Avatar avatar, int type)
        {
            List<Skill> skills = new List<Skill>();
            foreach (Skill skill in player.Skills)
                if (skill.AvatarGUID == avatar.Guid && ConfigDatabase.DefaultCfg.SkillConfig.GetSkillById(skill.ResourceId).type == type)
                    skills.Add(skill);
            return skills;
        }

        private static List<AttributeCalculator.Avatar> GetCalculatorAvatars(List<Avatar> avatars, Player player)
        {
            List<AttributeCalculator.Avatar> result = new List<AttributeCalculator.Avatar>();
            foreach (Avatar avatar in avatars)
                result.Add(GetAvatarAttribute(avatar, player));
            return result;
        }
    }
}

using System.Collections.Generic;
using ClientServerCommon;
using WeldaNix.ClientClass;

namespace GameCore
{
    /// <summary>
    /// The texts of assets and attributes as labels show them: names, values, qualities and numbers.
    /// </summary>
    public static class AttributeTextHelper
    {
        private const string LocalDigits = "零一二三四五六七八九";

        // The asset's name from the asset descriptions; an unknown id shows the id.
        public static string GetName(int assetId)
        {
            AssetDescConfig.AssetDesc desc = ConfigDatabase.DefaultCfg.AssetDescConfig.GetAssetDescById(assetId);
            return desc == null ? assetId.ToString() : desc.name;
        }

        // The asset's name whoever owns it.
        public static string GetName(int assetId, int ownerPlayerId)
        {
            return GetName(assetId);
        }

        public static string GetAttributeStringByType(int attributeType, double value)
        {
            return AngleMath.RoundToInt(value).ToString();
        }

        // An attribute as a line of a detail tip, e.g. "Health 904".
        public static string GetAttributeLine(int attributeType, double value)
        {
            return (AttributeType)attributeType + " " + GetAttributeStringByType(attributeType, value);
        }

        // A modifier as a bonus: a percentage or a plain value.
        public static string GetAttributeStringByType(PropertyModifier modifier)
        {
            if (modifier.modifyType == PropertyModifier._ValueModifyType.Percentage)
                return "+" + AngleMath.RoundToInt(modifier.attributeValue * 100) + "%";
            return "+" + AngleMath.RoundToInt(modifier.attributeValue);
        }

        // 0 to 100 in local numerals, e.g. 21 gives 二十一; others in digits.
        public static string GetLocalNumber100(int number)
        {
            if (number < 0 || number > 100)
                return number.ToString();
            if (number == 100)
                return "一百";
            if (number < 10)
                return LocalDigits[number].ToString();
            return (number >= 20 ? LocalDigits[number / 10].ToString() : "") + "十" + (number % 10 == 0 ? "" : LocalDigits[number % 10].ToString());
        }

        // A large amount with thousands separators.
        public static string NumberToString(double number)
        {
            return number.ToString("N0");
        }

        public static int GetAvatarQualityLevel(int avatarId)
        {
            return ConfigDatabase.DefaultCfg.AvatarConfig.GetAvatarById(avatarId).qualityLevel;
        }

        public static int GetSkillQuality(int skillId)
        {
            return ConfigDatabase.DefaultCfg.SkillConfig.GetSkillById(skillId).qualityLevel;
        }

        public static int GetTypeOfEquipment(int equipmentId)
        {
            return ConfigDatabase.DefaultCfg.EquipmentConfig.GetEquipmentById(equipmentId).type;
        }

        // The breakthrough level shown on its button, e.g. +3.
        public static string GetBreakThroughText(int level)
        {
            return "+" + level;
        }

        // The asset's description; an unknown id shows none.
        public static string GetSpecialDropDesc(int assetId)
        {
            AssetDescConfig.AssetDesc desc = ConfigDatabase.DefaultCfg.AssetDescConfig.GetAssetDescById(assetId);
            return desc == null ? string.Empty : desc.desc;
        }

        public static Consumable FindConsumable(List<Consumable> consumables, int id)
        {
            foreach (Consumable consumable in consumables)
                if (consumable.Id == id)
                    return consumable;
            return null;
        }

        // On the line-up: a negative BattlePosition is off it.
        public static bool IsEquiped(Avatar avatar)
        {
            return avatar.BattlePosition >= 0;
        }

        // Cheering: a negative CheerPosition is not.
        public static bool IsEncourage(Avatar avatar)
        {
            return avatar.CheerPosition >= 0;
        }

        // An avatar kept only as experience for others.
        public static bool IsFoodAvatar(Avatar avatar)
        {
            return ConfigDatabase.DefaultCfg.AvatarConfig.GetAvatarById(avatar.ResourceId).expAvatar;
        }
    }
}

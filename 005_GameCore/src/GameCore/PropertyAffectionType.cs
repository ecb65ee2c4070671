namespace GameCore
{
    /// <summary>
    /// The attribute types a PVE modifier changes (the values of AvatarAttributeEnum).
    /// </summary>
    public static class PropertyAffectionType
    {
        public const int MaxHP = (int)AvatarAttributeEnum.HpMax;
        public const int ATK = (int)AvatarAttributeEnum.Attack;
        public const int DEF = (int)AvatarAttributeEnum.Defence;
    }
}

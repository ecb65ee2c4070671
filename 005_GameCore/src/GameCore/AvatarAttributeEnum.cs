namespace GameCore
{
    /// <summary>
    /// Attribute types of avatars, as the attribute calculator counts them.
    /// </summary>
    public enum AvatarAttributeEnum
    {
        HpMax = 1,
        Attack = 5,
        Defence = 6,
    }
}

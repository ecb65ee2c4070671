namespace GameCore
{
    /// <summary>
    /// Ids the guild and shop data use: building types, guild rights and goods types.
    /// </summary>
    public static class GameDefines
    {
        public enum BuildingType
        {
            MAIN = 1,
            BATTLE = 2,
            TASK = 3,
        }

        public enum GuildRight
        {
            REFRESH_TASKS = 4,
            SET_GUILD_DEFENDER = 5,
        }

        // Goods of type 0 are the plain shop's.
        public enum GoodsType
        {
            SHOP_ITEM_MEDAL = 1,
        }
    }
}

namespace GameCore
{
    /// <summary>
    /// Ids of the special assets (asset type 255): the two moneys.
    /// </summary>
    public enum AssetID
    {
        GAME_MONEY = unchecked((int)0xFF000001),
        DOLLAR = unchecked((int)0xFF000002),
    }
}

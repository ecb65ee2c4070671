namespace GameCore
{
    /// <summary>
    /// Asset types, the top byte of asset ids (IDSeg.ToAssetType). Type 255 holds the special assets
    /// such as money.
    /// </summary>
    public enum AssetType
    {
        Hero = 3,
        Equip = 4,
        ItemPackage = 7,
        Piece = 8,
        Skill = 50,
    }
}

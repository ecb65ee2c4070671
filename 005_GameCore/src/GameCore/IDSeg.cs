namespace GameCore
{
    /// <summary>
    /// The segments of asset ids: the top byte of an id is its asset type (see AssetType).
    /// </summary>
    public static class IDSeg
    {
        public static int ToAssetType(int id)
        {
            return (id >> 24) & 0xFF;
        }
    }
}

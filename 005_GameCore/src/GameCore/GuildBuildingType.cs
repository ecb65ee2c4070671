namespace GameCore
{
    /// <summary>
    /// Guild buildings by type; the hall is the main building.
    /// </summary>
    public enum GuildBuildingType
    {
        GBT_HALL = GameDefines.BuildingType.MAIN,
    }
}

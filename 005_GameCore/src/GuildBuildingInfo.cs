namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One building of the guild and its level.
	/// </summary>
	public class GuildBuildingInfo
	{
		public int BuildingType { get; set; }
		public int BuildingLevel { get; set; }
	}
}

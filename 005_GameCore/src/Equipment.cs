namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One piece of equipment the player owns; AvatarGUID names the avatar wearing it.
	/// </summary>
	public class Equipment
	{
		public int ResourceId { get; set; }
		public string Guid { get; set; }
		public string AvatarGUID { get; set; }
		public LevelAttrib LevelAttrib { get; set; } = new LevelAttrib();
		public int BreakthoughtLevel { get; set; }
		// The equipment as the server sends it; an unworn one has an empty AvatarGUID.
		public static Equipment From(com.weldanix.corgi.protocol.Equipment e)
		{
			return new Equipment { Guid = e.guid, ResourceId = e.resourceId, AvatarGUID = e.avatarGuid ?? string.Empty, LevelAttrib = new LevelAttrib { Level = e.level }, BreakthoughtLevel = e.breakthoughtLevel };
		}
		public bool IsEquipped() { return !string.IsNullOrEmpty(AvatarGUID); }
	}
}

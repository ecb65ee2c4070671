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
		public bool IsEquipped() { return !string.IsNullOrEmpty(AvatarGUID); }
	}
}

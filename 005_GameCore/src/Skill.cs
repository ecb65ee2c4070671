namespace WeldaNix.ClientClass
{
	/// <summary>
	/// One skill the player owns; AvatarGUID names the avatar using it.
	/// </summary>
	public class Skill
	{
		public int ResourceId { get; set; }
		public string Guid { get; set; }
		public string AvatarGUID { get; set; }
		public LevelAttrib LevelAttrib { get; set; } = new LevelAttrib();
	}
}

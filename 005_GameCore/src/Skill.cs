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
		// The skill as the server sends it; an unused one has an empty AvatarGUID.
		public static Skill From(com.weldanix.corgi.protocol.Skill s)
		{
			return new Skill { Guid = s.guid, ResourceId = s.resourceId, AvatarGUID = s.avatarGuid ?? string.Empty, LevelAttrib = new LevelAttrib { Level = s.level } };
		}
	}
}

/// <summary>
/// Rights a guild role may hold, as the guild role config lists them.
/// </summary>
public enum GuildRightID
{
	Member_Application = 1,
}

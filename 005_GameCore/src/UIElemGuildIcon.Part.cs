public partial class UIElemGuildIcon
{
	/// <summary>
	/// True when the bottom slot (the badge base) has a texture.
	/// </summary>
	public bool showBot
	{
		get { return !botIcon.IsNotSetTexture(); }
	}
}

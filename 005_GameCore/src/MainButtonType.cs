/// <summary>
/// Pages of the avatar main panel.
/// </summary>
public enum MainButtonType
{
	List,
}

/// <summary>
/// Ids of UI modules, cast to int for UIManager.
/// </summary>
public enum EUIModuleNames
{
	SixDoorRules = 11
}

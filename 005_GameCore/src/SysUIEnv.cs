/// <summary>
/// The UI environment: the UI manager that shows, hides and finds modules.
/// </summary>
public static class SysUIEnv
{
	public static UIManager UIManager
	{
		get
		{
			return UIManager.Instance;
		}
	}
}

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The world boss state when the result can be watched.
	/// </summary>
	public class WorldBoss_ActiveState_ViewResult
	{
	}
}

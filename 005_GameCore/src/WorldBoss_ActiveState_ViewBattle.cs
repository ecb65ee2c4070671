namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The world boss state while a battle can be watched.
	/// </summary>
	public class WorldBoss_ActiveState_ViewBattle
	{
		public int SceneId { get; set; }
	}
}

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The world boss state when the result can be watched: the damage ranking and the friends' feed.
	/// </summary>
	public class WorldBoss_ActiveState_ViewResult
	{
		public WorldBoss_RankAndReward RankAndReward { get; set; }
		public WorldBoss_FriendFeed FriendFeed { get; set; }
	}
}

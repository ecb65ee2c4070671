using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The friends' damage to the world boss.
	/// </summary>
	public class WorldBoss_FriendFeed
	{
		public List<PlayerRecord> FriendRecords { get; set; } = new List<PlayerRecord>();
	}
}

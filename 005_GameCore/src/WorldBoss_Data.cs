namespace WeldaNix.ClientClass
{
	/// <summary>
	/// The world boss's status, its end time (server milliseconds) and its battle interval; the boss
	/// and the scene its battle is watched in.
	/// </summary>
	public class WorldBoss_Data
	{
		public int WorldBossStatus { get; set; }
		public long EndTime { get; set; }
		public int IntervalTimeSeconds { get; set; }
		public WorldBoss_BossInfo BossInfo { get; set; }
		public WorldBoss_ActiveState_ViewBattle ViewBattle { get; set; }

		public static WorldBoss_Data From(com.weldanix.corgi.protocol.WorldBoss_Data data)
		{
			return new WorldBoss_Data { WorldBossStatus = data.worldBossStatus, EndTime = data.endTime, IntervalTimeSeconds = data.intervalTimeSeconds,
				BossInfo = new WorldBoss_BossInfo { Id = data.bossInfo.bossId, Name = data.bossInfo.bossName, HpMax = data.bossInfo.hpMax },
				ViewBattle = new WorldBoss_ActiveState_ViewBattle { SceneId = data.viewBattle.sceneId } };
		}
	}
}

using GameCore;
using WeldaNix.ClientClass;

/// <summary>
/// The world boss result: a result that arrives while the battle scene still loads waits here and
/// is shown once the loading has passed, as the damage ranking with the friends' feed; also reads
/// the last-hit and lucky players of a ranking.
/// </summary>
public static class BossResultView
{
	private static WorldBoss_ActiveState_ViewResult pendingResult;

	public static void ShowBattleResult(WorldBoss_ActiveState_ViewResult battleResult)
	{
		pendingResult = battleResult;
	}

	public static void SetIsWaitLoadingFinished()
	{
		if (pendingResult != null)
			SysUIEnv.UIManager.ShowUIModule(typeof(UIDlgWorldBossRanking), pendingResult.RankAndReward, pendingResult.FriendFeed);
		pendingResult = null;
	}

	public static bool IsWorldBossOpen()
	{
		WorldBossActivity activity = ActivityManager.Instance.GetActivity<WorldBossActivity>();
		return activity != null && activity.worldBossInfo != null;
	}

	public static bool HasLastDamagePlayer(WorldBoss_RankAndReward rankAndReward)
	{
		return rankAndReward.LastDamagePlayer != null;
	}

	public static string GetLastDamagePlayerName(WorldBoss_RankAndReward rankAndReward)
	{
		return rankAndReward.LastDamagePlayer.PlayerName;
	}

	// The damage of the last hit is the record's first value.
	public static int GetLastDamage(WorldBoss_RankAndReward rankAndReward)
	{
		return rankAndReward.LastDamagePlayer.Datas[0];
	}

	public static bool HasLastLuckyPlayer(WorldBoss_RankAndReward rankAndReward)
	{
		return rankAndReward.LastLuckyPlayer != null;
	}

	public static string GetLastLuckyPlayerName(WorldBoss_RankAndReward rankAndReward)
	{
		return rankAndReward.LastLuckyPlayer.PlayerName;
	}

	// The lucky player's reward so far is the record's first value.
	public static int GetLastLuckyPlayerCumulativeReward(WorldBoss_RankAndReward rankAndReward)
	{
		return rankAndReward.LastLuckyPlayer.Datas[0];
	}
}

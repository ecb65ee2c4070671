using GameCore;
using WeldaNix.ClientClass;

/// <summary>
/// The world boss screen (UI 368) in its shortest form: rather than showing itself, it enters the
/// boss battle view with the boss of the world boss activity that the player holds.
/// </summary>
public class UIPnlWorldBoss : UIModule
{
	public override bool OnShow(_UILayer layer, params object[] userDatas)
	{
		WorldBoss_Data boss = ActivityManager.Instance.GetActivity<WorldBossActivity>().worldBossInfo;
		SysGameStateMachine.Instance.EnterGameState<GameState_ViewBossBattle>(new GameState_ViewBossBattle.ViewBossBattleData { Id = boss.BossInfo.Id, Name = boss.BossInfo.Name,
			MaxHP = boss.BossInfo.HpMax, BattleState = boss.ViewBattle });
		return false;
	}
}

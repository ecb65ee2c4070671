/// <summary>
/// The battle state; the tower results replay the last battle through it.
/// </summary>
public class GameState_Battle : GameStateBase
{
	public void BattleReplay()
	{
		SysGameStateMachine.Instance.EnterGameState<GameState_Battle>(null);
	}
}

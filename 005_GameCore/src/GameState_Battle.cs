/// <summary>
/// The battle state; the tower results replay the last battle through it.
/// </summary>
public class GameState_Battle : GameStateBase
{
	// The battle's result, which the result screen of its UI id shows once the battle has played.
	private UIPnlBattleResultBase.BattleResultDataBase resultData;

	public override void SetData(object data)
	{
		resultData = (UIPnlBattleResultBase.BattleResultDataBase)data;
	}

	public override void OnEnter()
	{
		SysUIEnv.UIManager.ShowUIModule(resultData.UIId, resultData);
	}

	public void BattleReplay()
	{
		SysGameStateMachine.Instance.EnterGameState<GameState_Battle>(null);
	}
}

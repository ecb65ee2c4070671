/// <summary>
/// The state in the central city, entered once the player's data is loaded or created: it shows the
/// city's screen.
/// </summary>
public class GameState_CentralCity : GameStateBase
{
	// The screen to show on arriving, with its arguments (e.g. the tower after a tower battle); shown once.
	private SceneTransitionRequest transition;

	public override void SetData(object data)
	{
		transition = (SceneTransitionRequest)data;
	}

	public override void OnEnter()
	{
		SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlCentralCity));
		if (transition != null)
			SysUIEnv.UIManager.ShowUIModule(transition.UIId, transition.Args);
		transition = null;
	}
}

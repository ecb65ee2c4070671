/// <summary>
/// What to show once a game state's scene is entered: a UI module id and its arguments.
/// </summary>
public class SceneTransitionRequest
{
	public readonly int UIId;
	public readonly object[] Args;

	public SceneTransitionRequest(int uiId, params object[] args)
	{
		UIId = uiId;
		Args = args;
	}
}

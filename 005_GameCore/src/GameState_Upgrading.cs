/// <summary>
/// The state for a client that must be upgraded; the login and area states only look it up.
/// </summary>
public class GameState_Upgrading : GameStateBase
{
}

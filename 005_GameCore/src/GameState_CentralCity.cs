/// <summary>
/// The state in the central city, entered once the player's data is loaded or created.
/// </summary>
public class GameState_CentralCity : GameStateBase
{
}

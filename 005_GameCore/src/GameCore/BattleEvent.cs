namespace GameCore
{
    /// <summary>
    /// A event of the boss battle being viewed; the battle context only holds them.
    /// </summary>
    public class BattleEvent
    {
    }
}

namespace GameCore
{
    /// <summary>
    /// A role of the boss battle being viewed; the battle context only holds them.
    /// </summary>
    public class BattleRole
    {
    }
}

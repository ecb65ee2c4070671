namespace GameCore
{
    /// <summary>
    /// Kinds of a mine's reward buffs: MONEY is the item (money) it yields over time.
    /// </summary>
    public enum BuffType
    {
        MONEY = ClientServerCommon.MineConfig._BuffType.Item,
    }
}

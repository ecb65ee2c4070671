namespace GameCore
{
    /// <summary>
    /// Activities whose quests the player holds.
    /// </summary>
    public static class ActivityModule
    {
        public const int ACTIVITY_DAILY = 1;
    }
}

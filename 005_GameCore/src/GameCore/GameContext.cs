namespace GameCore
{
    /// <summary>
    /// The game's connection to its server.
    /// </summary>
    public static class GameContext
    {
        public static RequestSender RequestSender { get; internal set; }
    }
}

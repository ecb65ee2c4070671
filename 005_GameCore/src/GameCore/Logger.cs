using System;

namespace GameCore
{
    /// <summary>
    /// The game's log: one line per message on the standard output.
    /// </summary>
    public static class Logger
    {
        public static void Log(string message)
        {
            Console.WriteLine("[log] " + message);
        }

        public static void LogError(string message)
        {
            Console.WriteLine("[error] " + message);
        }

        public static void Assert(bool condition)
        {
            if (!condition)
            {
                LogError("Assertion failed: " + Environment.StackTrace);
            }
        }
    }
}

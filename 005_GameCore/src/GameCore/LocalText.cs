using System.Text;

namespace GameCore
{
    /// <summary>
    /// All fields are static, so every caller shares the same callbacks, builders and current
    /// entry.
    /// </summary>
    public static class LocalText
    {
        private static ClickCallbackInfo.Callback firstCallback;
        private static ClickCallbackInfo.Callback secondCallback;
        private static ClickCallbackInfo.Callback thirdCallback;
        private static ClickCallbackInfo.Callback fourthCallback;
        private static ClickCallbackInfo.Callback fifthCallback;
        private static ClickCallbackInfo.Callback sixthCallback;
        /// <summary>
        /// Both builders are created once and reused; their contents stay between uses unless
        /// cleared.
        /// </summary>
        private static StringBuilder textBuilder = new StringBuilder();
        private static StringBuilder lineBuilder = new StringBuilder();
        private static LogEntry currentEntry = null;

        private sealed class LogEntry
        {
            public int Level;
            public int Code;
            public string Message;

            /// <summary>
            /// Values are stored as given with no checks; message may be null.
            /// </summary>
            public LogEntry(int level, int code, string message)
            {
                Level = level;
                Code = code;
                Message = message;
            }
        }
    }
}

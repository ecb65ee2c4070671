namespace GameCore
{
    /// <summary>
    /// One activity as the server sent it.
    /// </summary>
    public class BasicActivity
    {
        public class ActivityData
        {
            public long CloseTime;
        }
    }
}

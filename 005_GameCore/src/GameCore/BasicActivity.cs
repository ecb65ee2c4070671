namespace GameCore
{
    /// <summary>
    /// One activity as the server sent it.
    /// </summary>
    public class BasicActivity
    {
        // The activity's id, which the requests about it send.
        public int ActivityId;

        public class ActivityData
        {
            public long CloseTime;
        }
    }
}

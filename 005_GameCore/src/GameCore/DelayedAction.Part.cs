namespace GameCore
{
    public abstract partial class DelayedAction
    {
        /// <summary>
        /// Calls the completion callback with its two user data.
        /// </summary>
        protected void Complete()
        {
            if (userDataCallback != null)
                userDataCallback(userData0, userData1);
        }
    }
}

namespace GameCore
{
    public class RefreshTaskRequest : RequestBase
    {
        public RefreshTaskRequest()
            : base(0)
        {
        }
    }
}

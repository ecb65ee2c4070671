namespace GameCore
{
    public class RefreshTaskRequest2 : RequestBase
    {
        public RefreshTaskRequest2()
            : base(0)
        {
        }
    }
}

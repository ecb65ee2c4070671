namespace GameCore
{
    public class TaskListRequest : RequestBase
    {
        public TaskListRequest()
            : base(0)
        {
        }
    }
}

namespace GameCore
{
    public class GuildTaskExecuteRequest : RequestBase
    {
        private int taskId;

        public GuildTaskExecuteRequest(int taskId)
            : base(0)
        {
            this.taskId = taskId;
        }
    }
}

namespace GameCore
{
    public class RewardCloseCommand : RequestBase
    {
        public RewardCloseCommand()
            : base(0)
        {
        }
    }
}

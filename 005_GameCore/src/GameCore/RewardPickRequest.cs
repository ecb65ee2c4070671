namespace GameCore
{
    public class RewardPickRequest : RequestBase
    {
        public RewardPickRequest()
            : base(0)
        {
        }
    }
}

namespace GameCore
{
    public class ClaimRewardAction : RequestBase
    {
        public ClaimRewardAction()
            : base(0)
        {
        }
    }
}

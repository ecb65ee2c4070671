namespace GameCore
{
    public class ClaimRandomRewardAction : RequestBase
    {
        public ClaimRandomRewardAction()
            : base(0)
        {
        }
    }
}

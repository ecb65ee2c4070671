namespace GameCore
{
    public class SweepRewardAction : RequestBase
    {
        public SweepRewardAction()
            : base(0)
        {
        }
    }
}

namespace GameCore
{
    public class DistributeFoodRequest : RequestBase
    {
        public DistributeFoodRequest()
            : base(0)
        {
        }
    }
}

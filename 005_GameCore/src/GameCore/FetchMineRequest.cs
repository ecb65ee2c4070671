namespace GameCore
{
    public class FetchMineRequest : RequestBase
    {
        public FetchMineRequest()
            : base(0)
        {
        }
    }
}

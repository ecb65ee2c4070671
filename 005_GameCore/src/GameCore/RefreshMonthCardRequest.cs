namespace GameCore
{
    public class RefreshMonthCardRequest : RequestBase
    {
        public RefreshMonthCardRequest()
            : base(0)
        {
        }
    }
}

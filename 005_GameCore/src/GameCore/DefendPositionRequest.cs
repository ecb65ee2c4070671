namespace GameCore
{
    public class DefendPositionRequest : RequestBase
    {
        public DefendPositionRequest()
            : base(0)
        {
        }
    }
}

namespace GameCore
{
    public class OpenRankingCommand : RequestBase
    {
        public OpenRankingCommand()
            : base(0)
        {
        }
    }
}

namespace GameCore
{
    public class GuildApplyCancelRequest : RequestBase
    {
        public GuildApplyCancelRequest()
            : base(0)
        {
        }
    }
}

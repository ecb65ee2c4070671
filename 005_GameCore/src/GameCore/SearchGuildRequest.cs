namespace GameCore
{
    public class SearchGuildRequest : RequestBase
    {
        private string guildName;
        private int rank;

        public SearchGuildRequest(string guildName, int rank)
            : base(0)
        {
            this.guildName = guildName;
            this.rank = rank;
        }
    }
}

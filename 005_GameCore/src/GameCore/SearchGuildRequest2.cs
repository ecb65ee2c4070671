namespace GameCore
{
    public class SearchGuildRequest2 : RequestBase
    {
        private string guildName;

        public SearchGuildRequest2(string guildName)
            : base(0)
        {
            this.guildName = guildName;
        }
    }
}

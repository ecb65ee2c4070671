namespace GameCore
{
    public class CreateGuildRequest : RequestBase
    {
        private string guildName;

        public CreateGuildRequest(string guildName)
            : base(0)
        {
            this.guildName = guildName;
        }
    }
}

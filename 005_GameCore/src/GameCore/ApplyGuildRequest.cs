namespace GameCore
{
    public class ApplyGuildRequest : RequestBase
    {
        private int guildId;

        public ApplyGuildRequest(int guildId)
            : base(0)
        {
            this.guildId = guildId;
        }
    }
}

namespace GameCore
{
    public class Message_GuildBattleGuildListRequest : RequestBase
    {
        private int page;

        public Message_GuildBattleGuildListRequest(int page)
            : base(0)
        {
            this.page = page;
        }
    }
}

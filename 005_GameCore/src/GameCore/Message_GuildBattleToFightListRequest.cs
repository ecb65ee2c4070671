namespace GameCore
{
    public class Message_GuildBattleToFightListRequest : RequestBase
    {
        public Message_GuildBattleToFightListRequest()
            : base(0)
        {
        }
    }
}

namespace GameCore
{
    public class Message_GuildBattleCombatRequest : RequestBase
    {
        private int defendPosId;
        private int guildId;

        public Message_GuildBattleCombatRequest(int defendPosId, int guildId)
            : base(0)
        {
            this.defendPosId = defendPosId;
            this.guildId = guildId;
        }
    }
}

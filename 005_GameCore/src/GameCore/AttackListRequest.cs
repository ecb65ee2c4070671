namespace GameCore
{
    /// <summary>
    /// Asks for the guilds the own guild may attack (list type 0) and shows them in the attack list.
    /// </summary>
    public class AttackListRequest : Message_GuildBattleGuildListRequest
    {
        public AttackListRequest(int page)
            : base(page)
        {
        }
    }
}

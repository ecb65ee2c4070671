using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Asks for one page of the guild ranking from the given rank, or for the guilds whose name
    /// holds the text, and shows it on the guild rank list with the number of guilds found.
    /// </summary>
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

        internal override object CreateMessage()
        {
            return new Protocol.CF_GuildQueryRankListReq { guildName = guildName, rank = rank };
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_GuildQueryRankListRes res = (Protocol.FC_GuildQueryRankListRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlGuildRankList)))
                SysUIEnv.UIManager.GetUIModule<UIPnlGuildRankList>().ShowGuildRecords(res.guildRecords.ConvertAll(GuildRecord.From), res.totalCount);
        }
    }
}

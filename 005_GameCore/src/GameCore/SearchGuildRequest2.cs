using System.Collections.Generic;
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Asks for the guilds whose name holds the text (all guilds for an empty text) and lists them
    /// on the guild apply list.
    /// </summary>
    public class SearchGuildRequest2 : RequestBase
    {
        private string guildName;

        public SearchGuildRequest2(string guildName)
            : base(0)
        {
            this.guildName = guildName;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_GuildQueryGuildListReq { guildName = guildName };
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_GuildQueryGuildListRes res = (Protocol.FC_GuildQueryGuildListRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlGuildApplyList)))
                SysUIEnv.UIManager.GetUIModule<UIPnlGuildApplyList>().RefreshGuildList(res.guildRecords.ConvertAll(GuildRecord.From));
        }
    }
}

/*
 * Sends an empty CF_GuildQueryTotalMoneyReq and writes the returned totalGuildMoney into the local
 * player's guild info; nothing else is updated.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Fetches the guild's money as it stands after a distribution.
    /// </summary>
    public class DistributeFoodRequest : RequestBase
    {
        public DistributeFoodRequest()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_GuildQueryTotalMoneyReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_GuildQueryTotalMoneyRes res = (Protocol.FC_GuildQueryTotalMoneyRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            // Overwrites rather than adds, so the stored amount is the server's figure.
            SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.GuildInfo.TotalGuildMoney = res.totalGuildMoney;
        }
    }
}

/*
 * Sends an empty PVE rank query. On an accepted reply it converts the ranking records into a new
 * PVE_Rank and gives it to the PVE rank panel if that panel is shown. Nothing is stored locally.
 */
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Fetches the daily PVE ranking; the ranking panel shows it.
    /// </summary>
    public class QueryPveRankRequest : RequestBase
    {
        public QueryPveRankRequest()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_PVEQueryRankReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_PVEQueryRankRes res = (Protocol.FC_PVEQueryRankRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            // Only Rank6s is filled from the reply; anything else in the PVE_Rank keeps its
            // default.
            PVE_Rank rank = new PVE_Rank();
            rank.Rank6s.AddRange(res.rank.rank6s.ConvertAll<PlayerRecord>(PlayerRecord.From));
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlPVERank)))
            {
                SysUIEnv.UIManager.GetUIModule<UIPnlPVERank>().ShowRank(rank);
            }
        }
    }
}

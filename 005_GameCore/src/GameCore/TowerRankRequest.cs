/*
 * Queries one of two weekly rankings, chosen by the flag given at construction. The reply's
 * figures and converted player records go to the matching ranking panel, but only while that panel
 * is shown. An error result goes to the tip flow instead.
 */
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Fetches the tower's ranking of this week or of last week for its ranking tab.
    /// </summary>
    public class TowerRankRequest : RequestBase
    {
        private bool lastWeek;

        public TowerRankRequest(bool lastWeek)
            : base(0)
        {
            this.lastWeek = lastWeek;
        }

        internal override object CreateMessage()
        {
            return lastWeek ? new Protocol.CG_TowerQueryLastWeekRankReq() : new Protocol.CG_TowerQueryThisWeekRankReq();
        }

        internal override void OnResponse(object message)
        {
            // Which cast succeeds tells which week answered. When thisWeek is null the code reads
            // last, so the message has to be one of the two reply types.
            Protocol.GC_TowerQueryThisWeekRankRes thisWeek = message as Protocol.GC_TowerQueryThisWeekRankRes;
            Protocol.GC_TowerQueryLastWeekRankRes last = message as Protocol.GC_TowerQueryLastWeekRankRes;
            if ((thisWeek != null ? thisWeek.result : last.result) != 0)
            {
                SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlTipFlow), thisWeek != null ? thisWeek.errMsg : last.errMsg);
                return;
            }
            // Last week's reply has a layer and score but no max score, so the two panels take
            // different arguments.
            if (thisWeek != null)
            {
                if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlTowerRankingListThisWeek)))
                    SysUIEnv.UIManager.GetUIModule<UIPnlTowerRankingListThisWeek>().ShowWeekSummary(thisWeek.currentLayer, thisWeek.currentScore, thisWeek.maxScore, thisWeek.rank, thisWeek.records.ConvertAll(PlayerRecord.From));
            }
            else if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlTowerRankingListLastWeek)))
                SysUIEnv.UIManager.GetUIModule<UIPnlTowerRankingListLastWeek>().ShowLastWeekRanking(last.layer, last.score, last.rank, last.records.ConvertAll(PlayerRecord.From));
        }
    }
}

/*
 * Sends the activity id. On an accepted reply it converts each exchange and gives the list to the
 * tab type the caller passed, if that tab is shown. Any tab type works as long as its module is a
 * UIPnlActivityExchangeTab, so one request class serves several exchange tabs.
 */
using System;
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Fetches an activity's exchanges; the exchange tab that asked lists them.
    /// </summary>
    public class QueryExchangeListRequest : RequestBase
    {
        /// <summary>
        /// Must name a module type that derives from UIPnlActivityExchangeTab, because the reply is
        /// cast to it.
        /// </summary>
        private Type tabType;
        private int activityId;

        public QueryExchangeListRequest(Type tabType, int activityId)
            : base(0)
        {
            this.tabType = tabType;
            this.activityId = activityId;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_QueryExchangeListReq { activityId = activityId };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_QueryExchangeListRes res = (Protocol.GC_QueryExchangeListRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            // Only the tab that asked is checked, so a reply for a closed tab is dropped.
            if (SysUIEnv.UIManager.IsUIModuleShown(tabType))
            {
                ((UIPnlActivityExchangeTab)SysUIEnv.UIManager.GetUIModule(tabType)).SetExchanges(res.exchanges.ConvertAll(ToExchange));
            }
        }

        /// <summary>
        /// Builds a client Exchange with its id, the count left, and its costs and rewards each
        /// converted by Consumable.From.
        /// </summary>
        internal static Exchange ToExchange(Protocol.Exchange e)
        {
            return new Exchange { ExchangeId = e.exchangeId, LeftCount = e.leftCount,
                Costs = e.costs.ConvertAll(Consumable.From), Rewards = e.rewards.ConvertAll(Consumable.From) };
        }
    }
}

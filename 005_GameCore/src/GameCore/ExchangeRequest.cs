/*
 * Sends one CG_ExchangeReq for the activity and exchange ids. When the reply is accepted, the
 * player's consumables are set from it with SetConsumables. The reply's exchange is converted by
 * QueryExchangeListRequest.ToExchange and given to the tab panel of the type passed in, if that
 * panel is shown.
 */
using System;
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Makes one exchange of an activity; the player's items take the server's amounts and the tab shows the exchange.
    /// </summary>
    public class ExchangeRequest : RequestBase
    {
        /// <summary>
        /// The panel type to notify; it is cast to UIPnlActivityExchangeTab, so it must be that
        /// type or derive from it.
        /// </summary>
        private Type tabType;
        private int activityId;
        private int exchangeId;

        public ExchangeRequest(Type tabType, int activityId, int exchangeId)
            : base(0)
        {
            this.tabType = tabType;
            this.activityId = activityId;
            this.exchangeId = exchangeId;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_ExchangeReq { activityId = activityId, exchangeId = exchangeId };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_ExchangeRes res = (Protocol.GC_ExchangeRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            SetConsumables(res.consumables);
            if (SysUIEnv.UIManager.IsUIModuleShown(tabType))
            {
                ((UIPnlActivityExchangeTab)SysUIEnv.UIManager.GetUIModule(tabType)).OnExchangeSuccess(QueryExchangeListRequest.ToExchange(res.exchange));
            }
        }
    }
}

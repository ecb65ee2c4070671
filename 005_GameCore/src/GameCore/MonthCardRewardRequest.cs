/*
 * Sends the card id. On an accepted reply it converts the returned card through
 * MonthCardPurchaseRequest.ToMiniInfo and passes it to the month card tab's pick handler, but only
 * while the tab is shown.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Claims today's reward of a month card; the tab then shows it as received.
    /// </summary>
    public class MonthCardRewardRequest : RequestBase
    {
        private int monthCardId;

        public MonthCardRewardRequest(int monthCardId)
            : base(0)
        {
            this.monthCardId = monthCardId;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_MonthCardPickRewardReq { monthCardId = monthCardId };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_MonthCardPickRewardRes res = (Protocol.GC_MonthCardPickRewardRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlActivityMonthCardTab)))
            {
                // The card from the reply replaces the tab's copy, so the tab reads the card's
                // times as the server now holds them.
                SysUIEnv.UIManager.GetUIModule<UIPnlActivityMonthCardTab>().OnPickRewardSuccess(MonthCardPurchaseRequest.ToMiniInfo(res.monthCard));
            }
        }
    }
}

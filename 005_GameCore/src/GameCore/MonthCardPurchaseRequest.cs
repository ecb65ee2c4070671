/*
 * Sends the card id. On an accepted reply it converts the returned card and gives it to the month
 * card tab if that tab is shown. The stored MonthCardActivity is not changed here. ToMiniInfo is
 * also used by the reward and refresh requests.
 */
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Buys a month card with real money; once paid, the tab takes the new card.
    /// </summary>
    public class MonthCardPurchaseRequest : RequestBase
    {
        private int monthCardId;

        public MonthCardPurchaseRequest(int monthCardId)
            : base(0)
        {
            this.monthCardId = monthCardId;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_MonthCardBuyReq { monthCardId = monthCardId };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_MonthCardBuyRes res = (Protocol.GC_MonthCardBuyRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlActivityMonthCardTab)))
            {
                // If the tab is closed, the converted card is simply not used.
                SysUIEnv.UIManager.GetUIModule<UIPnlActivityMonthCardTab>().UpdateMonthCardInfo(ToMiniInfo(res.monthCard));
            }
        }

        /// <summary>
        /// Copies the card id, expiry time and last pick time from the protocol record into a
        /// client record.
        /// </summary>
        internal static OneMonthCardMiniInfo ToMiniInfo(Protocol.OneMonthCardMiniInfo info)
        {
            return new OneMonthCardMiniInfo { MonthCardId = info.monthCardId, DeadTime = info.deadTime, LastPickTime = info.lastPickTime };
        }
    }
}

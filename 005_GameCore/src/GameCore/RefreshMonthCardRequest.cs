using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Fetches the player's month cards and recharge quota; the month card tab shows them.
    /// </summary>
    public class RefreshMonthCardRequest : RequestBase
    {
        public RefreshMonthCardRequest()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_MonthCardQueryReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_MonthCardQueryRes res = (Protocol.GC_MonthCardQueryRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            MonthCardActivity activity = new MonthCardActivity();
            foreach (Protocol.OneMonthCardMiniInfo info in res.monthCards)
            {
                activity.MonthCardDataInfo.OneMonthCardMiniInfos.Add(MonthCardPurchaseRequest.ToMiniInfo(info));
            }
            ActivityManager.Instance.Activities[typeof(MonthCardActivity)] = activity;
            // Sent while the tab loads as well as while it shows.
            UIPnlActivityMonthCardTab tab = (UIPnlActivityMonthCardTab)SysUIEnv.UIManager.GetUIModule(typeof(UIPnlActivityMonthCardTab));
            if (tab != null)
            {
                tab.ShowMonthCard(res.quota);
            }
        }
    }
}

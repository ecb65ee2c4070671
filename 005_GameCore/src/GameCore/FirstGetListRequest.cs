/*
 * Sends an empty CG_QueryFirstGetListReq. An accepted reply's firstGets go to
 * ActivityManager.SetFirstGets, and the first-get tab, if shown, then starts filling its list.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Fetches the first-get rewards; the first-get tab lists them.
    /// </summary>
    public class FirstGetListRequest : RequestBase
    {
        public FirstGetListRequest()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_QueryFirstGetListReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_QueryFirstGetListRes res = (Protocol.GC_QueryFirstGetListRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            // Stored before the tab is told to fill, so StartFillList runs after the manager holds
            // the new list.
            ActivityManager.Instance.SetFirstGets(res.firstGets);
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlActivityFirstGetTab)))
            {
                SysUIEnv.UIManager.GetUIModule<UIPnlActivityFirstGetTab>().StartFillList();
            }
        }
    }
}

/*
 * Sends a first-get reward claim for one id; when the server accepts it, the reply's id, remaining
 * count and claimed flag go to the first-get tab, if that tab is on screen.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Claims a first-get reward; the tab shows whether it was got and how many are left.
    /// </summary>
    public class RequestOptionCmd : RequestBase
    {
        private int firstGetId;

        public RequestOptionCmd(int firstGetId)
            : base(0)
        {
            this.firstGetId = firstGetId;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_FirstGetRewardReq { firstGetId = firstGetId };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_FirstGetRewardRes res = (Protocol.GC_FirstGetRewardRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            // The tab is only updated while it is shown, and nothing is stored locally, so a reply
            // arriving after the tab closes ends after the refusal check.
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlActivityFirstGetTab)))
            {
                SysUIEnv.UIManager.GetUIModule<UIPnlActivityFirstGetTab>().ShowRewardResult(res.firstGetId, res.remainCount, res.isGetReward);
            }
        }
    }
}

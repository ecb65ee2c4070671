/*
 * Sends an empty pay request. On an accepted reply, it stores the returned treasure bowl with the
 * activity manager, then passes the reply's messages to the treasure bowl tab only if that tab is
 * shown.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Pays into the treasure bowl; once paid, the bowl's state and its record messages come back.
    /// </summary>
    public class PayCallback : RequestBase
    {
        public PayCallback()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_PayAndGetRealMoneyReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_PayAndGetRealMoneyRes res = (Protocol.FC_PayAndGetRealMoneyRes)message;
            // A nonzero result shows the server's message in the tip flow and leaves the bowl and
            // the records unchanged.
            if (Refused(res.result, res.errMsg))
                return;
            ActivityManager.Instance.SetTreasureBowl(res.treasureBowl);
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlActivityTreasureBowlTab)))
            {
                SysUIEnv.UIManager.GetUIModule<UIPnlActivityTreasureBowlTab>().SetRecords(res.messages);
            }
        }
    }
}

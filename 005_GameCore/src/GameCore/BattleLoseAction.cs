/*
 * Reports the PVE battle as lost: the request carries only win = false, and the reply's result,
 * error text and updated gaming data go to the gaming data manager, which shows the outcome.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Reports the PVE battle as lost.
    /// </summary>
    public class BattleLoseAction : RequestBase
    {
        public BattleLoseAction()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_PVEGamingBattleResultReq { win = false };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_PVEGamingBattleResultRes res = (Protocol.GC_PVEGamingBattleResultRes)message;
            SysLocalDataBase.LocalDataBase.GamingDataManager.ShowReply(res.result, res.errMsg, res.gamingData);
        }
    }
}

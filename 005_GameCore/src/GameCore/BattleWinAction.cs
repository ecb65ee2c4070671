/*
 * Reports the PVE battle as won: the request carries only win = true, and the reply's result,
 * error text and updated gaming data go to the gaming data manager to show.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Reports the PVE battle as won.
    /// </summary>
    public class BattleWinAction : RequestBase
    {
        public BattleWinAction()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_PVEGamingBattleResultReq { win = true };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_PVEGamingBattleResultRes res = (Protocol.GC_PVEGamingBattleResultRes)message;
            SysLocalDataBase.LocalDataBase.GamingDataManager.ShowReply(res.result, res.errMsg, res.gamingData);
        }
    }
}

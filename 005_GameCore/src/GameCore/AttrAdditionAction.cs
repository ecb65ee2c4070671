/*
 * Sends the chosen attribute slot to the server and hands the whole reply, with its result, error
 * text and new gaming data, to the gaming data manager to apply or report; nothing else changes
 * here.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Spends PVE points on the attribute bonus of the slot (0 health, 1 attack, 2 defence).
    /// </summary>
    public class AttrAdditionAction : RequestBase
    {
        private int index;

        public AttrAdditionAction(int index)
            : base(0)
        {
            this.index = index;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_PVEGamingBattleAddAttributeReq { index = index };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_PVEGamingBattleAddAttributeRes res = (Protocol.GC_PVEGamingBattleAddAttributeRes)message;
            SysLocalDataBase.LocalDataBase.GamingDataManager.ShowReply(res.result, res.errMsg, res.gamingData);
        }
    }
}

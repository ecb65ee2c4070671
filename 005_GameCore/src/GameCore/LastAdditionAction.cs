/*
 * Sends the chosen slot index in a CG_PVEGamingPrepareAddAttributeReq and leaves all reply
 * handling, whatever the result, to GamingDataManager.ShowReply with the reply's result, error
 * message and gaming data.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Takes yesterday's carry-over bonus on the slot (0 health, 1 attack, 2 defence).
    /// </summary>
    public class LastAdditionAction : RequestBase
    {
        /// <summary>
        /// The slot index from the constructor, sent as given.
        /// </summary>
        private int index;

        public LastAdditionAction(int index)
            : base(0)
        {
            this.index = index;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_PVEGamingPrepareAddAttributeReq { index = index };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_PVEGamingPrepareAddAttributeRes res = (Protocol.GC_PVEGamingPrepareAddAttributeRes)message;
            SysLocalDataBase.LocalDataBase.GamingDataManager.ShowReply(res.result, res.errMsg, res.gamingData);
        }
    }
}

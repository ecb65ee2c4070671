/*
 * Sends the keep-or-drop choice for this PVE run's record and passes the reply's result, error
 * message and gaming data to GamingDataManager.ShowReply; no Refused check runs here, so failures
 * reach ShowReply too.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Keeps (1) or drops (0) the PVE record of this run.
    /// </summary>
    public class SaveCommand : RequestBase
    {
        private int index;

        public SaveCommand(int index)
            : base(0)
        {
            this.index = index;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_PVEGamingSaveRecordReq { index = index };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_PVEGamingSaveRecordRes res = (Protocol.GC_PVEGamingSaveRecordRes)message;
            SysLocalDataBase.LocalDataBase.GamingDataManager.ShowReply(res.result, res.errMsg, res.gamingData);
        }
    }
}

using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Starts the PVE game at the level: 0 from the first, otherwise by sweeping up to it.
    /// </summary>
    public class BeginLevelCommand : RequestBase
    {
        private int level;

        public BeginLevelCommand(int level)
            : base(0)
        {
            this.level = level;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_PVEGamingOneKeySweepChooseLevelReq { level = level };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_PVEGamingOneKeySweepChooseLevelRes res = (Protocol.GC_PVEGamingOneKeySweepChooseLevelRes)message;
            SysLocalDataBase.LocalDataBase.GamingDataManager.ShowReply(res.result, res.errMsg, res.gamingData);
        }
    }
}

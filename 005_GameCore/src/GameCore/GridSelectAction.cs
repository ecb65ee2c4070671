using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Moves to the grid in the given direction (GridDir) on the PVE board; the special indexes -1 to -3 ask for the sweep, and turn the battle skipping on and off.
    /// </summary>
    public class GridSelectAction : RequestBase
    {
        private int gridIndex;

        public GridSelectAction(int gridIndex)
            : base(0)
        {
            this.gridIndex = gridIndex;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_PVEGamingMoveReq { gridIndex = gridIndex };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_PVEGamingMoveRes res = (Protocol.GC_PVEGamingMoveRes)message;
            SysLocalDataBase.LocalDataBase.GamingDataManager.ShowReply(res.result, res.errMsg, res.gamingData);
        }
    }
}

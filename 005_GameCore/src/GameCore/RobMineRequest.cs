using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Robs a mine from its owner (0 for an unowned mine); the mine comes back with its new owner.
    /// </summary>
    public class RobMineRequest : RequestBase
    {
        private int ownerId;
        private int mineId;

        public RobMineRequest(int ownerId, int mineId)
            : base(0)
        {
            this.ownerId = ownerId;
            this.mineId = mineId;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_MineRobReq { ownerId = ownerId, mineId = mineId };
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_MineRobRes res = (Protocol.FC_MineRobRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            FetchMineRequest.UpdateMine(res.mine);
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIDlgMineInfo)))
                SysUIEnv.UIManager.GetUIModule<UIDlgMineInfo>().ShowMine(mineId);
        }
    }
}

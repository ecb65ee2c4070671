/*
 * Sends a request to open a cheer position. When the server accepts it, the position is stored on
 * the local player, and the avatar screen is told if it is shown. The position given to the
 * constructor is both what is sent and what is stored.
 */
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Opens the cheer positions up to this one; the line-up screen shows the position opened.
    /// </summary>
    public class ActiveCheerPositionRequest : RequestBase
    {
        private int position;

        public ActiveCheerPositionRequest(int position)
            : base(0)
        {
            this.position = position;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_CheerPositionActiveReq { position = position };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_CheerPositionActiveRes res = (Protocol.GC_CheerPositionActiveRes)message;
            // A refused reply leaves the stored cheer position unchanged.
            if (Refused(res.result, res.errMsg))
                return;
            SysLocalDataBase.LocalDataBase.LocalPlayer.ActiveCheerPosition = position;
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlAvatar)))
            {
                SysUIEnv.UIManager.GetUIModule<UIPnlAvatar>().ShowCheerActivateSuccess(true, position);
            }
        }
    }
}

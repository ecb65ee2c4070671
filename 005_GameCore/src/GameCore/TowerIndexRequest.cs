/*
 * Sends the tower player-info query. When Refused does not reject the reply, it replaces the local
 * player's TowerInfo with the converted reply and refreshes the tower home panel if that panel is
 * open.
 */
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Fetches the player's tower progress for the tower's home page.
    /// </summary>
    public class TowerIndexRequest : RequestBase
    {
        public TowerIndexRequest()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_TowerQueryPlayerInfoReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_TowerQueryPlayerInfoRes res = (Protocol.GC_TowerQueryPlayerInfoRes)message;
            // On a refused reply, nothing is stored or refreshed.
            if (Refused(res.result, res.errMsg))
                return;
            SysLocalDataBase.LocalDataBase.LocalPlayer.TowerInfo = WeldaNix.ClientClass.TowerInfo.From(res.towerInfo);
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlTowerIndex)))
                SysUIEnv.UIManager.GetUIModule<UIPnlTowerIndex>().Refresh();
        }
    }
}

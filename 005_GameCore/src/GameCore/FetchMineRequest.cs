using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Collects the money of the player's mines; the mines come back with what they have paid out.
    /// </summary>
    public class FetchMineRequest : RequestBase
    {
        public FetchMineRequest()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_MineFetchGameMoneyReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_MineFetchGameMoneyRes res = (Protocol.FC_MineFetchGameMoneyRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            SysLocalDataBase.LocalDataBase.LocalPlayer.GameMoney = res.gameMoney;
            foreach (Protocol.MineInfo mine in res.mines)
                UpdateMine(mine);
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIDlgMineInfo)))
            {
                UIDlgMineInfo dlg = SysUIEnv.UIManager.GetUIModule<UIDlgMineInfo>();
                dlg.ShowMine((int)dlg.robBtn.Data);
            }
        }

        /// <summary>
        /// Puts the server's copy of a mine in place of the local one.
        /// </summary>
        internal static void UpdateMine(Protocol.MineInfo mine)
        {
            MineData mineData = SysLocalDataBase.LocalDataBase.LocalPlayer.MineData;
            mineData.MineInfos.RemoveAll(m => m.MineId == mine.mineId);
            mineData.MineInfos.Add(MineInfo.From(mine));
        }
    }
}

/*
 * Sends an empty rank query. From the reply it builds a new RankData: the local player's own
 * record and three own ranks, plus three ranking lists converted to PlayerRecord. It stores the
 * RankData on the local player and redraws the ranking tab if that tab is shown.
 */
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Fetches the rankings and the local player's places in them; the ranking tab shows them.
    /// </summary>
    public class OpenRankingCommand : RequestBase
    {
        public OpenRankingCommand()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_QueryRankInfoReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_QueryRankInfoRes res = (Protocol.FC_QueryRankInfoRes)message;
            // The three own ranks are copied as plain numbers; only the own record is converted.
            RankData rankData = new RankData { SelfPlayerRecord = PlayerRecord.From(res.selfRecord), SelfSupermanRank = res.selfSupermanRank, SelfLevelRank = res.selfLevelRank, SelfPlayerValueRank = res.selfPlayerValueRank };
            rankData.SupermanRank = res.supermanRank.ConvertAll<PlayerRecord>(PlayerRecord.From);
            rankData.LevelRank = res.levelRank.ConvertAll<PlayerRecord>(PlayerRecord.From);
            rankData.PlayerValueRank = res.playerValueRank.ConvertAll<PlayerRecord>(PlayerRecord.From);
            // The whole RankData is replaced even when the tab is closed, so a tab opened later
            // reads these lists.
            SysLocalDataBase.LocalDataBase.LocalPlayer.RankData = rankData;
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlRankingTab)))
            {
                SysUIEnv.UIManager.GetUIModule<UIPnlRankingTab>().Refresh();
            }
        }
    }
}

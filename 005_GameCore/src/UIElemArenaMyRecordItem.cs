/*
 * Fills one arena row for the local player from a PlayerRecord. It shows the name, the level and
 * the rank, then the honor points that rank earns, the total passed in and a localized summary
 * line. BindRecord also keeps the record and stores this component in the refresh button's Data.
 */
using ClientServerCommon;
using GameCore;
using WeldaNix.ClientClass;
using UnityEngine;

public class UIElemArenaMyRecordItem : MonoBehaviour
{
    public SpriteText myPlayerName;
    public SpriteText myPlayerLevel;
    public SpriteText myPlayerRank;
    public SpriteText myPlayerArenaHonorPoint;
    public SpriteText myPlayerTotalArenaHonorPoint;
    public SpriteText myPlayerRankArenaHonorPoint;
    public UIButton refreshBtn;

    private PlayerRecord playerRecord;

    public PlayerRecord PlayerRecord
    {
        get
        {
            return this.playerRecord;
        }
    }

    public void BindRecord(PlayerRecord record, int totalHonorPoint, int honorBuff)
    {
        // Lets the refresh button's handler reach this row, and through the PlayerRecord property
        // the record bound here.
        this.refreshBtn.Data = this;
        this.playerRecord = record;
        this.myPlayerName.Text = record.PlayerName;
        this.myPlayerLevel.Text = record.PlayerLevel.ToString();
        // Datas[0] is read as the rank, and the same value picks the rank setting whose rewards
        // are summed below.
        this.myPlayerRank.Text = record.Datas[0].ToString();
        int rewardCount = ConfigDatabase.DefaultCfg.ArenaConfig.GetRankSettingByRankLevel(record.Datas[0]).rewards.Count;
        int honorPoint = 0;
        for (int i = 0; i < rewardCount; i++)
        {
            ClientServerCommon.Reward reward = ConfigDatabase.DefaultCfg.ArenaConfig.GetRankSettingByRankLevel(record.Datas[0]).rewards[i];
            // Only rewards with this id are added, so two such rewards of 5 and 10 give "+15".
            if (reward.id == -16777209)
            {
                honorPoint += reward.count;
            }
        }
        this.myPlayerArenaHonorPoint.Text = string.Format("+{0}", honorPoint);
        this.myPlayerTotalArenaHonorPoint.Text = totalHonorPoint.ToString();
        // A honorBuff of zero or less picks the text without the buff. The duration argument is an
        // integer division by 60000, so 7200000 becomes 120.
        if (honorBuff <= 0)
        {
            this.myPlayerRankArenaHonorPoint.Text = string.Format(LocalText.GetText("UIPnlArena_MyScore"), new object[]
            {
                ColorTags.LightGreen,
                ConfigDatabase.DefaultCfg.ArenaConfig.rankRewardDuration / 60000,
                ColorTags.PureWhite,
                ColorTags.LightGreen,
                honorPoint
            });
        }
        else
        {
            this.myPlayerRankArenaHonorPoint.Text = string.Format(LocalText.GetText("UIPnlArena_MyScoreWithBuff"), new object[]
            {
                ColorTags.LightGreen,
                ConfigDatabase.DefaultCfg.ArenaConfig.rankRewardDuration / 60000,
                ColorTags.PureWhite,
                ColorTags.LightGreen,
                honorPoint,
                honorBuff
            });
        }
    }
}

using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Creates a guild with the name; on success the player leads it, the creation dialog and the
    /// apply list close and the guild's menu and main tab open.
    /// </summary>
    public class CreateGuildRequest : RequestBase
    {
        private string guildName;

        public CreateGuildRequest(string guildName)
            : base(0)
        {
            this.guildName = guildName;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_GuildCreateReq { guildName = guildName };
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_GuildCreateRes res = (Protocol.FC_GuildCreateRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            SetGuildData(res.guildInfo, res.guildMiniInfo, SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData);
            SysUIEnv.UIManager.HideUIModule(typeof(UIDlgCreateGuildTips));
            SysUIEnv.UIManager.HideUIModule(typeof(UIPnlGuildApplyList));
            SysUIEnv.UIManager.ShowUIModule(typeof(UIPnlGuildMenuBot));
            SysUIEnv.UIManager.ShowUIModule((int)UIManager.EUIID.PnlGuildMainTab);
            SysUIEnv.UIManager.GetUIModule<UIPnlGuildMainBase>().UpdateTabButtons((int)UIManager.EUIID.PnlGuildMainTab);
        }

        /// <summary>
        /// Copies the server's guild and the player's standing in it into the client's guild data;
        /// the guild's combat data is left as it is. A missing part leaves its side unchanged.
        /// </summary>
        internal static void SetGuildData(Protocol.GuildInfo info, Protocol.GuildMiniInfo miniInfo, GuildData guildData)
        {
            if (info != null)
            {
                GuildInfo local = guildData.GuildInfo;
                local.GuildLevel = info.guildLevel;
                local.GuildIcon = info.guildIcon;
                local.TotalGuildMoney = info.totalGuildMoney;
                local.ApplicantCount = info.applicantCount;
                local.LastInsideAnnouncementChangeTime = info.lastInsideAnnouncementChangeTime;
                local.GuildLeader = PlayerRecord.From(info.guildLeader);
                local.RefreshTaskCount = info.refreshTaskCount;
                local.RefreshPlayers = info.refreshPlayers.ConvertAll(PlayerRecord.From);
                local.BuildingInfos = info.buildingInfos.ConvertAll(b => new GuildBuildingInfo { BuildingType = b.buildingType, BuildingLevel = b.buildingLevel });
            }
            if (miniInfo != null)
            {
                GuildMiniInfo local = guildData.MiniInfo;
                local.GuildId = miniInfo.guildId;
                local.RoleId = miniInfo.roleId;
                local.GuildMoney = miniInfo.guildMoney;
                local.LastViewInsideAnnouncementTime = miniInfo.lastViewInsideAnnouncementTime;
                local.TaskRefreshGotCount = miniInfo.taskRefreshGotCount;
            }
        }
    }
}

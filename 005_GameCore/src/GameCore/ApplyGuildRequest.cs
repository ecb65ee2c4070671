using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Applies to join the guild. On success the application is the player's pending guild: the
    /// apply list marks that guild applied and the guild's details dialog closes with a tip.
    /// </summary>
    public class ApplyGuildRequest : RequestBase
    {
        private int guildId;

        public ApplyGuildRequest(int guildId)
            : base(0)
        {
            this.guildId = guildId;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_GuildApplyReq { guildId = guildId };
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_GuildApplyRes res = (Protocol.FC_GuildApplyRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.MiniInfo.GuildId = guildId;
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlGuildApplyList)))
                SysUIEnv.UIManager.GetUIModule<UIPnlGuildApplyList>().SelectGuild(guildId);
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIDlgGuildInfoTips)))
                SysUIEnv.UIManager.GetUIModule<UIDlgGuildInfoTips>().OnApplySuccess();
        }
    }
}

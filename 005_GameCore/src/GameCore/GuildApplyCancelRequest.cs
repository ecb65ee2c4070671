using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Withdraws the pending application; the player has no guild again, and a shown apply list is
    /// searched again so its rows can be applied to.
    /// </summary>
    public class GuildApplyCancelRequest : RequestBase
    {
        public GuildApplyCancelRequest()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_GuildQuitReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_GuildQuitRes res = (Protocol.FC_GuildQuitRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.MiniInfo.GuildId = 0;
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlGuildApplyList)))
                GameContext.RequestSender.Send(new SearchGuildRequest2(SysUIEnv.UIManager.GetUIModule<UIPnlGuildApplyList>().searchInput.Text.Trim()));
        }
    }
}

using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Takes one of the guild's free task refreshes; on success the player's count of refreshes
    /// taken goes up and every task starts again from no completions.
    /// </summary>
    public class RefreshTaskRequest2 : RequestBase
    {
        public RefreshTaskRequest2()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_GuildGetTaskRefreshReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_GuildGetTaskRefreshRes res = (Protocol.FC_GuildGetTaskRefreshRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.MiniInfo.TaskRefreshGotCount = res.taskRefreshGotCount;
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlGuildTaskListTab)))
                SysUIEnv.UIManager.GetUIModule<UIPnlGuildTaskListTab>().Reset();
        }
    }
}

using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Refreshes the guild tasks without a free refresh; on success every task starts again from
    /// no completions.
    /// </summary>
    public class RefreshTaskRequest : RequestBase
    {
        public RefreshTaskRequest()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_GuildRefreshTaskReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_GuildRefreshTaskRes res = (Protocol.FC_GuildRefreshTaskRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlGuildTaskListTab)))
                SysUIEnv.UIManager.GetUIModule<UIPnlGuildTaskListTab>().Reset();
        }
    }
}

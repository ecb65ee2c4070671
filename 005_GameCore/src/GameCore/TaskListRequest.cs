/*
 * Fetches the guild task list. On success it writes the refresh count, the refresh players and the
 * member's got-refresh count into the local guild data. It then converts the tasks with
 * ToGuildTask for the task tab, if that tab is shown.
 */
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Asks for the guild's tasks with the player's progress and the guild's task refreshes, and
    /// lists them on the task tab.
    /// </summary>
    public class TaskListRequest : RequestBase
    {
        public TaskListRequest()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_GuildQueryTaskListReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_GuildQueryTaskListRes res = (Protocol.FC_GuildQueryTaskListRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            // The guild data is updated even when the tab is closed; the tasks themselves are only
            // passed to the tab and are not stored.
            GuildData guildData = SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData;
            guildData.GuildInfo.RefreshTaskCount = res.refreshTaskCount;
            guildData.GuildInfo.RefreshPlayers = res.refreshPlayers.ConvertAll(PlayerRecord.From);
            guildData.MiniInfo.TaskRefreshGotCount = res.taskRefreshGotCount;
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlGuildTaskListTab)))
                SysUIEnv.UIManager.GetUIModule<UIPnlGuildTaskListTab>().RefreshTaskList(res.tasks.ConvertAll(ToGuildTask));
        }

        internal static GuildTask ToGuildTask(Protocol.GuildTask task)
        {
            GuildTask result = new GuildTask { TaskId = task.taskId, CompletTaskCount = task.completTaskCount, LastCompletTime = task.lastCompletTime };
            // Reward ids are appended to the list GuildTask already holds rather than assigned, so
            // GuildTask must create RewardIds itself.
            result.RewardIds.AddRange(task.rewardIds);
            return result;
        }
    }
}

using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Carries out the guild task once; on success the task row takes the new progress, the
    /// player's guild money follows, and the lucky wheel turns to the reward won.
    /// </summary>
    public class GuildTaskExecuteRequest : RequestBase
    {
        private int taskId;

        public GuildTaskExecuteRequest(int taskId)
            : base(0)
        {
            this.taskId = taskId;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CF_GuildDoTaskReq { taskId = taskId };
        }

        internal override void OnResponse(object message)
        {
            Protocol.FC_GuildDoTaskRes res = (Protocol.FC_GuildDoTaskRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            SysLocalDataBase.LocalDataBase.LocalPlayer.GuildData.MiniInfo.GuildMoney = res.guildMoney;
            CostAndRewardAndSync costAndRewardAndSync = new CostAndRewardAndSync();
            if (res.reward != null)
            {
                costAndRewardAndSync.Reward = new Reward();
                costAndRewardAndSync.Reward.Consumable.Add(new Consumable { Id = res.reward.id, Amount = res.reward.count });
            }
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlGuildTaskListTab)))
                SysUIEnv.UIManager.GetUIModule<UIPnlGuildTaskListTab>().ShowLuckyWheel(TaskListRequest.ToGuildTask(res.task), res.rewardIndex, costAndRewardAndSync);
        }
    }
}

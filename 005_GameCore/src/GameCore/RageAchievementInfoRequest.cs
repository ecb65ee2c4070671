/*
 * Sends an empty query. On an accepted reply it passes the converted tasks and the rage value to
 * the rage achievement page, but only while that page is shown.
 */
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Fetches the rage score and its tasks; the rage achievement page shows them.
    /// </summary>
    public class RageAchievementInfoRequest : RequestBase
    {
        public RageAchievementInfoRequest()
            : base(0)
        {
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_QueryRageAchievementInfoReq();
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_QueryRageAchievementInfoRes res = (Protocol.GC_QueryRageAchievementInfoRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlActivityRageAchievement)))
            {
                // Each quest keeps only its id, phase and module; the rage value goes to the page
                // unchanged.
                SysUIEnv.UIManager.GetUIModule<UIPnlActivityRageAchievement>().ShowTasks(res.quests.ConvertAll(q => new Quest { QuestId = q.questId, Phase = q.phase, Module = q.module }), res.rageValue);
            }
        }
    }
}

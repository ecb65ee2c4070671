/*
 * Sends the quest id in a CG_PickQuestRewardReq and, unless Refused rejects the reply, writes the
 * GC_PickQuestRewardRes into the local Player in place. Each changed quest takes its new phase
 * from the server. Each reward entry goes into a fresh Reward for display and is also added to the
 * player's held consumables. Both claimable counts are replaced whole. The collected quests and
 * reward then go to the daily guide panel, and the quest panel recounts its tabs, each only if
 * that panel is shown.
 */
using System.Collections.Generic;
using WeldaNix.ClientClass;
using Protocol = com.weldanix.corgi.protocol;

namespace GameCore
{
    /// <summary>
    /// Claims a finished daily quest's reward: the quests it changed, the reward and the claimable
    /// counts go to the local player, to the daily guide and to the quest tabs.
    /// </summary>
    public class DailyQuestAttainRewardRequest : RequestBase
    {
        /// <summary>
        /// The quest whose reward is claimed; it is set once in the constructor and sent as given.
        /// </summary>
        private int questId;

        public DailyQuestAttainRewardRequest(int questId)
            : base(0)
        {
            this.questId = questId;
        }

        internal override object CreateMessage()
        {
            return new Protocol.CG_PickQuestRewardReq { questId = questId };
        }

        internal override void OnResponse(object message)
        {
            Protocol.GC_PickQuestRewardRes res = (Protocol.GC_PickQuestRewardRes)message;
            if (Refused(res.result, res.errMsg))
                return;
            Player player = SysLocalDataBase.LocalDataBase.LocalPlayer;
            List<Quest> quests = new List<Quest>();
            foreach (Protocol.Quest changed in res.quests)
            {
                // Matches the server's quest to the local one by id, so the list passed on holds
                // the player's own Quest objects with their phase already updated.
                Quest quest = player.QuestData.Quests.Find(q => q.QuestId == changed.questId);
                quest.Phase = changed.phase;
                quests.Add(quest);
            }
            Reward reward = new Reward();
            foreach (Protocol.Reward given in res.rewards)
            {
                // The display reward gets its own Consumable, so adding to the player's stock
                // below does not change what is shown. Example: holding 5 of an id and given 3,
                // the player ends with 8 while the reward shows 3.
                reward.Consumable.Add(new Consumable { Id = given.id, Amount = given.count });
                Consumable owned = player.SearchConsumable(given.id);
                if (owned == null)
                {
                    player.Consumables.Add(new Consumable { Id = given.id, Amount = given.count });
                }
                else
                {
                    owned.Amount += given.count;
                }
            }
            // Both claimable counts are taken from the reply as totals, not adjusted locally.
            player.QuestData.QuestQuick = new QuestQuick { CanPickDailyQuestsCount = res.questQuick.canPickDailyQuestsCount, CanPickGoalQuestsCount = res.questQuick.canPickGoalQuestsCount };
            // Each panel is updated only if it is shown; the player data above is written either
            // way.
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlQuest)))
            {
                SysUIEnv.UIManager.GetUIModule<UIPnlQuest>().UpdateTabCounts();
            }
            if (SysUIEnv.UIManager.IsUIModuleShown(typeof(UIPnlDailyGuid)))
            {
                SysUIEnv.UIManager.GetUIModule<UIPnlDailyGuid>().UpdateChangedQuests(quests, reward);
            }
        }
    }
}

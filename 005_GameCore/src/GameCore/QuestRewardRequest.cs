/*
 * Carries a cost/reward/sync bundle together with the quest list and the quest-quick object.
 */
using WeldaNix.ClientClass;
using System.Collections.Generic;

namespace GameCore
{
    internal sealed class QuestRewardRequest : RequestBase
    {
        private CostAndRewardAndSync costAndRewardAndSync;

        private List<Quest> quests;

        private QuestQuick questQuick;

        public QuestRewardRequest(int requestId, int questId, CostAndRewardAndSync costAndRewardAndSync, List<Quest> quests, QuestQuick questQuick)
            : base(requestId)
        {
            this.costAndRewardAndSync = costAndRewardAndSync;
            this.quests = quests;
            this.questQuick = questQuick;
        }

        /// <summary>
        /// Failure leaves all three fields null, the bundle included.
        /// </summary>
        public QuestRewardRequest(int requestId, int errorCode, string errorMessage) : base(requestId, errorCode, errorMessage)
        {
        }
    }
}

/*
 * Holds the outcome of a batch of battles: a list of combat results, a cost/reward/sync bundle, a
 * battle count and a long time value. Besides the error fields, failure keeps only the bundle.
 */
using WeldaNix.ClientClass;
using System.Collections.Generic;

namespace GameCore
{
    internal sealed class BattleRewardListRequest : RequestBase
    {
        private List<CombatResultAndReward> combatResults;

        private CostAndRewardAndSync costAndRewardAndSync;

        /// <summary>
        /// battleCount is stored apart from combatResults, and nothing here ties it to the list's
        /// length.
        /// </summary>
        private int battleCount;

        private long time;

        public BattleRewardListRequest(int requestId, List<CombatResultAndReward> combatResults, CostAndRewardAndSync costAndRewardAndSync, int battleCount, long time)
            : base(requestId)
        {
            this.combatResults = combatResults;
            this.costAndRewardAndSync = costAndRewardAndSync;
            this.battleCount = battleCount;
            this.time = time;
        }

        public BattleRewardListRequest(int requestId, int errorCode, string errorMessage, CostAndRewardAndSync costAndRewardAndSync)
            : base(requestId, errorCode, errorMessage)
        {
            this.costAndRewardAndSync = costAndRewardAndSync;
        }
    }
}

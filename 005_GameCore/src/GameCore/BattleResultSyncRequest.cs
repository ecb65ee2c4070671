/*
 * Carries one combat result with its reward, an extra integer and a cost/reward/sync bundle. The
 * failure path keeps the bundle as well.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class BattleResultSyncRequest : RequestBase
    {
        private CombatResultAndReward combatResultAndReward;

        private int value;

        private CostAndRewardAndSync costAndRewardAndSync;

        public BattleResultSyncRequest(int requestId, CombatResultAndReward combatResultAndReward, int value, CostAndRewardAndSync costAndRewardAndSync)
            : base(requestId)
        {
            this.combatResultAndReward = combatResultAndReward;
            this.value = value;
            this.costAndRewardAndSync = costAndRewardAndSync;
        }

        /// <summary>
        /// This failure constructor also stores costAndRewardAndSync, so a failed result still
        /// carries that bundle, while combatResultAndReward stays null and value stays 0.
        /// </summary>
        public BattleResultSyncRequest(int requestId, int errorCode, string errorMessage, CostAndRewardAndSync costAndRewardAndSync)
            : base(requestId, errorCode, errorMessage)
        {
            this.costAndRewardAndSync = costAndRewardAndSync;
        }
    }
}

/*
 * Pairs one combat result with its cost/reward/sync bundle. A failure carries only the error code
 * and message.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class BattleSyncRequest : RequestBase
    {
        private CombatResultAndReward combatResultAndReward;

        private CostAndRewardAndSync costAndRewardAndSync;

        public BattleSyncRequest(int requestId, CombatResultAndReward combatResultAndReward, CostAndRewardAndSync costAndRewardAndSync)
            : base(requestId)
        {
            this.combatResultAndReward = combatResultAndReward;
            this.costAndRewardAndSync = costAndRewardAndSync;
        }

        /// <summary>
        /// Both payload fields stay null on this path, unlike BattleResultSyncRequest, whose
        /// failure constructor keeps the bundle.
        /// </summary>
        public BattleSyncRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}

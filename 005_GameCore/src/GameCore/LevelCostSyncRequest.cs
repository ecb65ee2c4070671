/*
 * Carries an id, a level, a count and a cost/reward/sync bundle.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class LevelCostSyncRequest : RequestBase
    {
        private int id;

        private int level;

        private CostAndRewardAndSync costAndRewardAndSync;

        private int count;

        /// <summary>
        /// Callers pass the bundle between level and count, so the two integers are not adjacent in
        /// the argument list.
        /// </summary>
        public LevelCostSyncRequest(int requestId, int id, int level, CostAndRewardAndSync costAndRewardAndSync, int count)
            : base(requestId)
        {
            this.id = id;
            this.level = level;
            this.costAndRewardAndSync = costAndRewardAndSync;
            this.count = count;
        }

        /// <summary>
        /// Failure still stores the bundle, while id, level and count stay 0.
        /// </summary>
        public LevelCostSyncRequest(int requestId, int errorCode, string errorMessage, CostAndRewardAndSync costAndRewardAndSync)
            : base(requestId, errorCode, errorMessage)
        {
            this.costAndRewardAndSync = costAndRewardAndSync;
        }
    }
}

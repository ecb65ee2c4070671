/*
 * Holds an id, a count and a cost/reward/sync bundle.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class RewardSyncRequest : RequestBase
    {
        private int id;

        private int count;

        private CostAndRewardAndSync costAndRewardAndSync;

        public RewardSyncRequest(int requestId, int id, int count, CostAndRewardAndSync costAndRewardAndSync)
            : base(requestId)
        {
            this.id = id;
            this.count = count;
            this.costAndRewardAndSync = costAndRewardAndSync;
        }

        /// <summary>
        /// The failure constructor keeps none of them, so id and count are 0 and the bundle is
        /// null.
        /// </summary>
        public RewardSyncRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}

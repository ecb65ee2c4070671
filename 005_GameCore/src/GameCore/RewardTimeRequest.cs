/*
 * Pairs a cost/reward/sync bundle with a long time value.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class RewardTimeRequest : RequestBase
    {
        private CostAndRewardAndSync costAndRewardAndSync;

        private long time;

        public RewardTimeRequest(int requestId, CostAndRewardAndSync costAndRewardAndSync, long time)
            : base(requestId)
        {
            this.costAndRewardAndSync = costAndRewardAndSync;
            this.time = time;
        }

        /// <summary>
        /// The failure path still stores the bundle, while time stays 0. A failed request therefore
        /// still returns the bundle.
        /// </summary>
        public RewardTimeRequest(int requestId, int errorCode, string errorMessage, CostAndRewardAndSync costAndRewardAndSync)
            : base(requestId, errorCode, errorMessage)
        {
            this.costAndRewardAndSync = costAndRewardAndSync;
        }
    }
}

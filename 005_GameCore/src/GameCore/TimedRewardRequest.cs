/*
 * Pairs a long time value with a cost/reward/sync bundle. On failure time is 0 and the bundle is
 * null, unlike RewardTimeRequest, whose failure path keeps the bundle.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class TimedRewardRequest : RequestBase
    {
        private long time;

        private CostAndRewardAndSync costAndRewardAndSync;

        public TimedRewardRequest(int requestId, long time, CostAndRewardAndSync costAndRewardAndSync)
            : base(requestId)
        {
            this.time = time;
            this.costAndRewardAndSync = costAndRewardAndSync;
        }

        public TimedRewardRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}

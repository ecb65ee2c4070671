/*
 * Carries a count together with a cost/reward/sync bundle.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class CountSyncRequest : RequestBase
    {
        private int count;

        private CostAndRewardAndSync costAndRewardAndSync;

        public CountSyncRequest(int requestId, int count, CostAndRewardAndSync costAndRewardAndSync)
            : base(requestId)
        {
            this.count = count;
            this.costAndRewardAndSync = costAndRewardAndSync;
        }

        /// <summary>
        /// Failure keeps the bundle while count stays 0, so a failed request still hands the bundle
        /// back.
        /// </summary>
        public CountSyncRequest(int requestId, int errorCode, string errorMessage, CostAndRewardAndSync costAndRewardAndSync)
            : base(requestId, errorCode, errorMessage)
        {
            this.costAndRewardAndSync = costAndRewardAndSync;
        }
    }
}

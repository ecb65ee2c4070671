/*
 * Wraps one cost/reward/sync bundle. The failure constructor leaves it null, in the same way as
 * CostSyncOnlyRequest.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class SyncOnlyRequest : RequestBase
    {
        private CostAndRewardAndSync costAndRewardAndSync;

        public SyncOnlyRequest(int requestId, CostAndRewardAndSync costAndRewardAndSync)
            : base(requestId)
        {
            this.costAndRewardAndSync = costAndRewardAndSync;
        }

        public SyncOnlyRequest(int requestId, int errorCode, string errorMessage)
            : base(requestId, errorCode, errorMessage)
        {
        }
    }
}

/*
 * Wraps a single cost/reward/sync bundle. The failure constructor stores only the error code and
 * message and leaves the bundle null.
 */
using WeldaNix.ClientClass;

namespace GameCore
{
    internal sealed class CostSyncOnlyRequest : RequestBase
    {
        private CostAndRewardAndSync costAndRewardAndSync;

        public CostSyncOnlyRequest(int requestId, CostAndRewardAndSync costAndRewardAndSync) : base(requestId)
        {
            this.costAndRewardAndSync = costAndRewardAndSync;
        }

        public CostSyncOnlyRequest(int requestId, int errorCode, string errorMessage) : base(requestId, errorCode, errorMessage)
        {
        }
    }
}
